/*
 * Shows the remaining time as HH:MM:SS in a UILabel on the same object, measured with real time
 * since startup so time scale does not affect it. SetMaxTime stores the duration and restarts
 * through Reset; Update redraws each frame and hides the object when time runs out.
 */
using UnityEngine;

public class TimeCountDown : MonoBehaviour 
{
	UILabel Text;

	float StartTime;
	float MaxTime;
	bool TimeOver;
	public TimeCountDown()
	{}
	void OnEnable() 
	{
		if(Text == null)
		{
			Text = transform.gameObject.GetComponent<UILabel>();
		}
		// StartTime is kept when already set, so re-enabling does not restart the countdown.
		if (StartTime <= 0f)
		{
			StartTime = Time.realtimeSinceStartup;
		}
	}   
	
	public void Reset()
	{
        TimeOver = false;
		StartTime = Time.realtimeSinceStartup;
		// A zero or negative duration hides the object and marks time over at once.
		if (MaxTime > 0)
		{
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
			TimeOver = true;
		}
		        
	}
	public void SetMaxTime(float maxTime)
	{
		MaxTime = maxTime;
		Reset();
	}
    public bool IsTimeOver()
    {
        return TimeOver;
    }
	
	// Update is called once per frame
	void Update () 	
	{
		float passTime = Time.realtimeSinceStartup - StartTime;
		
		// Rounds to whole seconds, e.g. MaxTime 90 after 29.6 passed gives 60.
		int AllseccondPass = Mathf.RoundToInt(MaxTime - passTime);
		
		string TimeText = string.Empty;
		
		if (AllseccondPass > 0)
		{
			TimeOver = false;
			//Hour Part
			if (AllseccondPass>=60*60*10)
			{
				TimeText += (AllseccondPass/(60*60*10)).ToString();
				AllseccondPass = AllseccondPass %= (60*60*10);
			}
			else
			{
				TimeText += "0";
			}
			if (AllseccondPass>=60*60)
			{
				TimeText += (AllseccondPass/(60*60)).ToString();
				AllseccondPass = AllseccondPass %= (60*60);
			}
			else
			{
				TimeText += "0";
			}
			
			TimeText += ":";
			
			//Min part
			if (AllseccondPass>=60*10)
			{
				TimeText += (AllseccondPass/(60*10)).ToString();
				AllseccondPass = AllseccondPass %= (60*10);
			}
			else
			{
				TimeText += "0";
			}
			if (AllseccondPass>=60)
			{
				TimeText += (AllseccondPass/60).ToString();
				AllseccondPass = AllseccondPass %= 60;
			}
			else
			{
				TimeText += "0";
			}
			
			TimeText += ":";
			
			//Sec part
			if (AllseccondPass>=10)
			{
				TimeText += (AllseccondPass/10).ToString();
				AllseccondPass = AllseccondPass %= 10;
			}
			else
			{
				TimeText += "0";
			}
			TimeText += AllseccondPass.ToString();
			
			Text.text = TimeText;
		}
		else
		{
            TimeOver = true;

			Text.text = "00:00:00";
			// Deactivating stops further Update calls until the object is enabled again.
			gameObject.SetActive(false);
		}
		
	}
}
