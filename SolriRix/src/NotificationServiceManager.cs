/*
 * Turns an hour of today into a DateTime at minute zero and passes it, with the repeat flag, to
 * the DateTime overload. An hour outside 0 to 23 makes the DateTime constructor throw.
 */
using System;
using UnityEngine;

public class NotificationServiceManager
{
    public static void NotificationMessage(string message, int hour, bool isRepeatDay)
    {
        int year = DateTime.Now.Year;
        int month = DateTime.Now.Month;
        int day = DateTime.Now.Day;
        DateTime date = new DateTime(year, month, day, hour, 0, 0);

        NotificationMessage(message, date,isRepeatDay);
    }

    public static void NotificationMessage(string message, DateTime newDate,bool isRepeatDay)
    {
    }

    public static void CleanNotification()
    {
    }
}
