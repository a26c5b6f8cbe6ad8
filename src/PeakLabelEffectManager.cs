/*
 * Spawns floating combat labels under this object, each a copy of labelTemplate whose
 * ClickDamageEffect plays the chosen kind of text. Buff labels can be queued through
 * EnQueueABuffAnimation, and Update releases them one at a time so several buffs gained together
 * do not overlap. Damage, critical, parry, recover, shield, string and skill labels play at once.
 * Critical labels use scale 0.8 and all the others use 0.6.
 */
using UnityEngine;
using System.Collections;

public class PeakLabelEffectManager : MonoBehaviour 
{
	public GameObject labelTemplate;
	
	/// <summary>
	/// Holds PeakBuffConfig objects waiting for Update. It is created in Awake, so
	/// EnQueueABuffAnimation must not be called before Awake.
	/// </summary>
	private Queue buffQueue;

	/// <summary>
	/// Seconds between two queued buff labels.
	/// </summary>
	private const float buffDequeueDeltaTime = 0.2f;
	private float buffAccumulatedTime;
	
	void Awake()
	{
		buffQueue = new Queue();
		buffAccumulatedTime = 0.0f;
	}
	
	/// <summary>
	/// Time builds up only while something is queued. The interval is subtracted rather than reset,
	/// so leftover time carries into the next step. With three buffs queued at once they play about
	/// 0.2, 0.4 and 0.6 seconds later, and at most one leaves the queue per frame even after a long
	/// frame. A null entry still uses up its slot.
	/// </summary>
	void Update()
	{
		if(buffQueue.Count>0)
		{
			buffAccumulatedTime += Time.deltaTime;
		}
		
		if(buffAccumulatedTime >= buffDequeueDeltaTime)
		{
			buffAccumulatedTime-= buffDequeueDeltaTime;
			if(buffQueue.Count > 0)
			{
				PeakConfigManager.PeakBuffConfig buffData = (PeakConfigManager.PeakBuffConfig)buffQueue.Dequeue();//首先获取数据。然后播放动画
				if(buffData != null)
				{
					PlayABuffAnimation(buffData);
				}
			}
		}
	}
	
	public void EnQueueABuffAnimation(PeakConfigManager.PeakBuffConfig config)//将数据放入队列
	{
		buffQueue.Enqueue(config);
	}
	
	/**perform a single Buff Animation**/
	public void PlayABuffAnimation(PeakConfigManager.PeakBuffConfig config)
	{
		// Each call makes a new label object parented here at the local origin, and its
		// ClickDamageEffect runs the animation from there.
		GameObject singleLabel = GameObject.Instantiate(labelTemplate) as GameObject;
		singleLabel.transform.parent = transform;
		singleLabel.transform.localPosition = Vector3.zero;
		singleLabel.transform.localScale = Vector3.one*0.6f;
		
		singleLabel.GetComponent<ClickDamageEffect>().PlayABuffAnimation(config.name,config.type);
	}
	
	public void PlayANormalAnimation(double damage)
	{
		GameObject singleLabel = GameObject.Instantiate(labelTemplate) as GameObject;
		singleLabel.transform.parent = transform;
		singleLabel.transform.localPosition = Vector3.zero;
		singleLabel.transform.localScale = Vector3.one*0.6f;
		
		// The double damage is cast to BigDecimal for this effect, while recover and shield pass
		// the double as it is.
		singleLabel.GetComponent<ClickDamageEffect>().PlayANormalAnimation((BigDecimal)damage, 0);
	}
	
	public void PlayACriticalAnimation(double damage)
	{
		GameObject singleLabel = GameObject.Instantiate(labelTemplate) as GameObject;
		singleLabel.transform.parent = transform;
		singleLabel.transform.localPosition = Vector3.zero;
		singleLabel.transform.localScale = Vector3.one*0.8f;
		
		singleLabel.GetComponent<ClickDamageEffect>().PlayACriticalAnimation((BigDecimal)damage, 0);
	}
	
	public void PlayAParryAnimation(double damage)
	{
		GameObject singleLabel = GameObject.Instantiate(labelTemplate) as GameObject;
		singleLabel.transform.parent = transform;
		singleLabel.transform.localPosition = Vector3.zero;
		singleLabel.transform.localScale = Vector3.one*0.6f;
		
		singleLabel.GetComponent<ClickDamageEffect>().PlayAParryAnimation((BigDecimal)damage, 0);
	}
	public void PlayARecoverAnimation(double damage)
	{
		GameObject singleLabel = GameObject.Instantiate(labelTemplate) as GameObject;
		singleLabel.transform.parent = transform;
		singleLabel.transform.localPosition = Vector3.zero;
		singleLabel.transform.localScale = Vector3.one*0.6f;
		
		singleLabel.GetComponent<ClickDamageEffect>().PlayARecoverAnimation(damage);
	}
	
	public void PlayAShieldAnimation(double damage)
	{
		GameObject singleLabel = GameObject.Instantiate(labelTemplate) as GameObject;
		singleLabel.transform.parent = transform;
		singleLabel.transform.localPosition = Vector3.zero;
		singleLabel.transform.localScale = Vector3.one*0.6f;
		
		singleLabel.GetComponent<ClickDamageEffect>().PlayAShieldAnimation(damage);
	}
	
	public void PlayAStringAnimation(string str)
	{
		GameObject singleLabel = GameObject.Instantiate(labelTemplate) as GameObject;
		singleLabel.transform.parent = transform;
		singleLabel.transform.localPosition = Vector3.zero;
		singleLabel.transform.localScale = Vector3.one*0.6f;
		
		singleLabel.GetComponent<ClickDamageEffect>().PlayAStringAnimation(str);
	}
	
	//技能波
	public void PlayASkillAnimation(string name)
	{
		GameObject singleLabel = GameObject.Instantiate(labelTemplate) as GameObject;
		singleLabel.transform.parent = transform;
		singleLabel.transform.localPosition = Vector3.zero;
		singleLabel.transform.localScale = Vector3.one*0.6f;
		
		singleLabel.GetComponent<ClickDamageEffect>().PlayASkillAnimation(name);
	}
}
