using System;
using System.Collections.Generic;
using System.Reflection;

namespace MessageCenter
{
    /// <summary>
    /// 消息及引用的保存方式
    /// 利用guid，为不同实例生成唯一id
    /// 订阅者分成两个部分，一个是引用，一个是执行方案
    /// </summary>
    public class Messenger
    {
        /// <summary>
       /// 订阅者中心
       /// 对应字段：消息名字，消息订阅者（订阅者由GUID来确定唯一性）
       /// </summary>
        private static Dictionary<string, List<string>> subscribeCenter =
            new Dictionary<string, List<string>>();

        /// <summary>
        /// 订阅引用仓库
        /// </summary>
        private static Dictionary<string, object> recipientDic =
            new Dictionary<string, object>();

        /// <summary>
        /// 订阅者执行的方法
        /// </summary>
        private static Dictionary<string, Action<object>> handleDic =
            new Dictionary<string, Action<object>>();

        /// <summary>
        /// 发送消息
        /// </summary>
        public static void SendMessage(string name, object message = null)
        {
            lock (subscribeCenter)
            {
                //订阅者不存在,当前发送消息无意义
                if (!subscribeCenter.ContainsKey(name))
                {
                    return;
                }

                //用于临时存储找到的无效引用的key
                var removeList = new List<string>();
                var keylist = subscribeCenter[name];
                foreach (var item in keylist.ToArray())
                {
                    // A recipient with a public IsDisposed property is skipped once it reports
                    // true; null recipients are also dropped.
                    if (CheckRecipientValid(recipientDic[item]))
                    {
                        // Handlers run while the lock is held; a snapshot of the list is
                        // enumerated, so a handler that registers for this same name is safe.
                        handleDic[item].Invoke(message);
                    }
                    else
                    {
                        //从引用从找到这条引用后，收集起来用于删除
                        removeList.Add(item);
                        // Removal from the lookup dictionaries is safe mid-loop because only
                        // a snapshot of keylist is being enumerated; keylist itself is pruned
                        // afterwards.
                        recipientDic.Remove(item);
                        handleDic.Remove(item);
                    }
                }

                //移除检索出来的无效引用
                foreach (var item in removeList)
                {
                    keylist.Remove(item);
                }
            }
        }

        /// <summary>
        /// 注册消息
        /// </summary>
        public static void Register(object recipient, string name, Action<object> handle)
        {
            // Each call gets a fresh key, so registering the same recipient twice makes it receive
            // every message twice.
            var uniqueKey = Guid.NewGuid().ToString("N");
            // Register takes the same lock that SendMessage holds.
            lock (subscribeCenter)
            {
                if (subscribeCenter.ContainsKey(name))
                {
                    subscribeCenter[name].Add(uniqueKey);

                    recipientDic.Add(uniqueKey, recipient);
                    handleDic.Add(uniqueKey, handle);
                }
                else
                {
                    subscribeCenter.Add(name, new List<string>() { uniqueKey });

                    recipientDic.Add(uniqueKey, recipient);
                    handleDic.Add(uniqueKey, handle);
                }
            }
        }

        /// <summary>
        /// 检查订阅引用的有效性
        /// </summary>
        private static bool CheckRecipientValid(object recipient)
        {
            if (recipient == null)
                return false;
            bool result = true;
            // The property is found by name through reflection; a non-bool IsDisposed makes the
            // cast throw.
            PropertyInfo proInfo = recipient.GetType().GetProperty("IsDisposed");
            if (proInfo != null)
                result = !(bool)proInfo.GetValue(recipient, null);
            return result;
        }

    }
}
