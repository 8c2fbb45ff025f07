/*
 * Message bus that maps each key to a multicast delegate of listeners, plus a static NotifySystem
 * exposing one shared instance for game-wide eNotifyMessage events. Register combines a new
 * listener into any existing delegate, and RemoveNotify subtracts it and drops the key once no
 * listeners remain. Send invokes every listener for a key synchronously, in registration order.
 */
using System;
using System.Collections.Generic;
using SolriRix.ObjectManage;

namespace SolriRix.ObjectManage
{
    /// <summary>
    /// 通知中心
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class NotifyCenter<K,T>
    {
        private readonly IDictionary<K, Action<T>> _notifyDictionary;

        public NotifyCenter()
        {
            _notifyDictionary = new Dictionary<K, Action<T>>();
        }
        public void Clear()
        {
            _notifyDictionary.Clear();
        }
        public int Count
        {
            get { return _notifyDictionary.Count; }
        }
        public ICollection<K> Keys
        {
            get { return _notifyDictionary.Keys;}
        }

        public void Register(K command, Action<T> function)
        {
            if (!_notifyDictionary.ContainsKey(command))
            {
                _notifyDictionary.Add(command, function);
            }
            else
            {
                // Registering the same function twice adds it twice, so it runs twice per Send.
                _notifyDictionary[command] += function;
            }
        }
        public void RemoveNotify(K command, Action<T> function)
        {
            if (_notifyDictionary.ContainsKey(command) && function!=null)
            {
                _notifyDictionary[command] -= function;
                // Delegate subtraction yields null once the last listener is gone, so the key is
                // removed rather than left with a null entry.
                if (_notifyDictionary[command] == null)
                {
                    _notifyDictionary.Remove(command);
                }
            }
        }
        public void RemoveCommand(K command)
        {
            if (_notifyDictionary.ContainsKey(command))
            {
                _notifyDictionary.Remove(command);
            }
        }

        public void Send(K command, T param)
        {
            if (_notifyDictionary.ContainsKey(command))
            {
                // Keys with no listeners are ignored; an exception in one listener stops the
                // listeners after it.
                _notifyDictionary[command](param);
            }
        }
    }
}

public static class NotifySystem
{
    /// <summary>
    /// A public field, so callers can also reach the shared center directly.
    /// </summary>
    public static NotifyCenter<eNotifyMessage, object> notifyCenter = new NotifyCenter<eNotifyMessage, object>();

    public static void Send(eNotifyMessage message, object value=null)
    {
        notifyCenter.Send(message, value);
    }
    public static void Listen(eNotifyMessage message, Action<object> callback)
    {
        notifyCenter.Register(message, callback);
    }
    public static void RemoveListen(eNotifyMessage message, Action<object> callback)
    {
        notifyCenter.RemoveNotify(message, callback);
    }

    public static void RemoveMessage(eNotifyMessage message)
    {
        notifyCenter.RemoveCommand(message);
    }
}
