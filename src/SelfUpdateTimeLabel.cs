using System;
using UnityEngine;

/// <summary>
/// A label counting down each frame to an end time given in milliseconds since 1970 (UTC). It
/// stops at zero.
/// </summary>
public class SelfUpdateTimeLabel : MonoBehaviour
{
	public enum TimeFormatType
	{
		BasicVersion,
	}

	public UILabel theLabel;

	private long endTimeCache;
	private TimeFormatType formatTypeCache;
	private bool isCounting = false;

	public void Init(long endTime, TimeFormatType formatType)
	{
		endTimeCache = endTime;
		formatTypeCache = formatType;
		isCounting = true;
		RefreshLabel();
	}

	void Update()
	{
		if (isCounting)
		{
			RefreshLabel();
		}
	}

	void RefreshLabel()
	{
		long nowTime = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
		long leftTime = endTimeCache - nowTime;
		if (leftTime <= 0)
		{
			leftTime = 0;
			isCounting = false;
		}
		theLabel.text = FormatLeftTime(leftTime);
	}

	string FormatLeftTime(long leftMilliseconds)
	{
		long leftSeconds = leftMilliseconds / GameDefine.MILSECOND_1SECOND;
		switch (formatTypeCache)
		{
		case TimeFormatType.BasicVersion:
		default:
			// Hours are not wrapped at a day, so two days left shows 48:00:00.
			return string.Format("{0:00}:{1:00}:{2:00}", leftSeconds / 3600, leftSeconds / 60 % 60, leftSeconds % 60);
		}
	}
}
