/*
 * Stores player mails by ID and builds the display list: mails sorted newest first, then unread
 * before read, keyed 0 to n-1. SetNewEmail adds or replaces a mail, and SetNewDeleteEmail stores
 * the latest removal operation and drops its IDs. GetShowEmail also refreshes the
 * b_HaveReceiveEmail and b_HaveDeleteEmail flags as a side effect.
 */
using System.Collections.Generic;
using S1;
using System;

public class EmailPool  
{
    public Dictionary<string,SCPlayerMail>  EmailList = new Dictionary<string, SCPlayerMail>();
    public bool b_HaveDeleteEmail = false;
    public bool b_HaveReceiveEmail = false;
	public SCPlayerMailOperate DeletEmailList = new SCPlayerMailOperate();

	public void SetNewEmail(SCPlayerMail pSCPlayerMail)
    {
        // A mail with an existing ID replaces the stored one, so a resent mail never appears
        // twice.
        if(EmailList.ContainsKey(pSCPlayerMail.id))
        {
            EmailList[pSCPlayerMail.id] = pSCPlayerMail;
        }
        else
        {
            EmailList.Add(pSCPlayerMail.id, pSCPlayerMail);
        }
    }
	public void SetNewDeleteEmail(SCPlayerMailOperate pSCPlayerMailOperate)
    {
		// The operation replaces the previous one rather than merging with it, so GetShowEmail
		// filters only against the IDs of this latest operation.
		DeletEmailList = pSCPlayerMailOperate;
		for (int i = 0; i < pSCPlayerMailOperate.removeMails.Count; i++)
        {
			// IDs that are not stored are skipped.
			if(EmailList.ContainsKey(pSCPlayerMailOperate.removeMails[i]))
            {
				EmailList.Remove(pSCPlayerMailOperate.removeMails[i]);
            }
        }
    }
    public Dictionary<int,SCPlayerMail> GetShowEmail()
    {
        Dictionary<string, string> EmailPost =new Dictionary<string, string>();
        foreach(KeyValuePair<string,SCPlayerMail> email in EmailList)
        {
			if (!DeletEmailList.removeMails.Contains(email.Key))
            {
                EmailPost.Add(email.Key, email.Key);
            }
        }
        Dictionary<int, SCPlayerMail> list;
        Dictionary<int, string> sortByTime = SortEmailByTime(EmailPost);
        list = SortEmailByIsLook(sortByTime);
        return list;
    }

    private Dictionary<int, string> SortEmailByTime(Dictionary<string, string> p_EmailArray)
    {
        List<SCPlayerMail> arryPost =new List<SCPlayerMail>();
        foreach (KeyValuePair<string, SCPlayerMail> email in EmailList)
        {
            arryPost.Add(email.Value);
        }
        // Sorted by time in descending order, so newer mails get lower indexes.
        arryPost.Sort(delegate(SCPlayerMail a, SCPlayerMail b)
        {
            return b.time.CompareTo(a.time);
        });
        Dictionary<int, string> arry = new Dictionary<int, string>();
        for (int i = 0; i < arryPost.Count; i++)
        {
            arry.Add(i, arryPost[i].id);
        }
        return arry;
    }
	private Dictionary<int,SCPlayerMail> SortEmailByIsLook(Dictionary<int,string> p_EmailArray)
    {
        Dictionary<int, string> EmailArray = p_EmailArray;
        Dictionary<int,SCPlayerMail> EmailArrayDictionary = new Dictionary<int,SCPlayerMail>();
        
        List<int> tag_EmailArrayDictionary = new List<int>();
        List<int> NoReadList = new List<int>();
        // Splits the indexes into read and unread lists, each keeping the time order.
        for(int i = 0; i < EmailArray.Count;i++)
        {
            if (EmailList[EmailArray[i]].isRead)
            {
                tag_EmailArrayDictionary.Add(i);
            }
            else
            {
                NoReadList.Add(i);
            }
        }
      
        for (int i = 0; i < NoReadList.Count; i++)
        {
            EmailArrayDictionary.Add(i, EmailList[EmailArray[NoReadList[i]]]);
        }
        for (int i = 0; i < tag_EmailArrayDictionary.Count; i++)
        {
            // Read mails are numbered after the unread ones, starting from NoReadList.Count; e.g.
            // 2 unread and 3 read mails give keys 0–1 unread and 2–4 read.
            EmailArrayDictionary.Add(NoReadList.Count + i, EmailList[EmailArray[tag_EmailArrayDictionary[i]]]);
        }
        int HaveReceiveItem = 0;
        for (int i = 0; i < EmailArrayDictionary.Count; i++)
        {
            // A mail counts as having attachments if diamond, gold or its item count is nonzero.
            if(EmailArrayDictionary[i].diamond != 0||EmailArrayDictionary[i].gold != 0||EmailArrayDictionary[i].items.Count != 0)
            {
                HaveReceiveItem++;
            }
        }
        if (HaveReceiveItem != 0)
        {
            b_HaveReceiveEmail = true;
        }
        else
        {
            b_HaveReceiveEmail = false;
        }
        // True when at least one mail has no attachments; e.g. 3 mails where only one holds gold
        // set both flags true.
        if (HaveReceiveItem != EmailArrayDictionary.Count)
        {
            b_HaveDeleteEmail = true;
        }
        else
        {
            b_HaveDeleteEmail = false;
        }
        return EmailArrayDictionary;
    }

    public bool HaveNewMessge()
    {
        // Rebuilds the whole sorted list, so both flags are refreshed as well.
        Dictionary<int, SCPlayerMail> ShowEmail = GetShowEmail();
        for (int i = 0; i < ShowEmail.Count; i++)
        {
            
            if (ShowEmail[i].isRead == false)
            {
                return true;
            }
        }
        return false;
    }

    public void EmailIsLook(string s_EmailId)
    {
        // Throws KeyNotFoundException for an unknown ID; the stored mail object itself is marked
        // as read.
        EmailList[s_EmailId].isRead = true;
    }
}
