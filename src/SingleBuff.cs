/*
 * Shows one buff icon with its level and tints the level by buff type. It owns the stay particles
 * passed to Init and destroys them along with itself in Remove.
 */
using UnityEngine;
using System.Collections.Generic;

public class SingleBuff :MonoBehaviour {
	
	public UISprite icon;
	public UILabel levelLabel;
	public int buffId;
	public int level;
	public int leftRound;
	
	public List<GameObject> stayParticles;
	
	/// <summary>
	/// Defaults before Init: id 0, level 1, 99 rounds left.
	/// </summary>
	public SingleBuff()
	{
		buffId = 0;
		level = 1;
		leftRound = 99;
	}
	
	public void Init(int buffId,int level,int leftRound,List<GameObject> stayParticleList)
	{
		PeakConfigManager.PeakBuffConfig config = PeakConfigManager.GetPeakBuffConfig(buffId);
		if(config.type == (int)PeakBuffType.Buff)
		{
			levelLabel.color = Color.green;
		}
		else if(config.type == (int)PeakBuffType.DeBuff)
		{
			levelLabel.color = Color.red;
		}
		else if(config.type == (int)PeakBuffType.Debuff2)
		{
			levelLabel.color = Color.yellow;
		}
		icon.spriteName = config.icon;
		// A level of 1 or less shows no number, and level 3 shows '3'. Types other than the three
		// checked keep the label's current colour.
		levelLabel.text = level<=1?string.Empty:level.ToString();
		
		this.buffId = buffId;
		this.level = level;
		this.leftRound = leftRound;
		
		stayParticles = stayParticleList;
	}
	
	public void Refresh(int level,int leftRound)
	{
		this.level = level;
		this.leftRound = leftRound;
		
		levelLabel.text = level<=1?string.Empty:level.ToString();
	}
	
	public void Remove()
	{
		if(stayParticles != null && stayParticles.Count > 0)
		{
			foreach(GameObject tempParticle in stayParticles)
			{
				Destroy(tempParticle);
			}
		}
		Destroy(gameObject);
	}
}
