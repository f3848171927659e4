/*
 * Keeps one shared SignalR hub connection, opens it either blocking or async, restarts it after a
 * close caused by an error, and binds handlers to hub methods by name. Callers get the shared
 * object from GetInstrance and must call Connect or ConnectAsync before RegisterMonitor, since
 * registration uses the connection field. connectionId is read again after each start or restart.
 */
using Microsoft.AspNetCore.SignalR.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuanoVio.CephPro.UtilityTool.SignalR
{
    public class SignalRHelper
    {
        #region 单例signalr
        /// <summary>
        /// 用于辨别signalR连接的身份
        /// </summary>
        public  string connectionId;
        public  HubConnection connection;
        private static SignalRHelper _instance;
        public static SignalRHelper GetInstrance()
        {
            if (_instance == null)
            {
                _instance = new SignalRHelper();
            }
            return _instance;
        }
        #endregion
        public void Connect(string serverUrl)
        {
            // The check reads the singleton's connection, so a call on the shared instance while
            // it is connected keeps the existing connection.
            if (_instance.connection != null && _instance.connection.State == HubConnectionState.Connected)
            {
                return;
            }

            connection = new HubConnectionBuilder().WithUrl(serverUrl).Build();
            // Only a close with an error restarts; a close with a null error stays closed. The
            // wait is 0 to 4 whole seconds, because Next(0, 5) excludes 5.
            connection.Closed += async (error) =>
            {
                if (error != null)
                {
                    await Task.Delay(new Random().Next(0, 5) * 1000);
                    await connection.StartAsync();
                    connectionId = connection.ConnectionId;
                }
            };

            // Wait blocks the caller until the start finishes, and a failed start surfaces wrapped
            // in an AggregateException.
            connection.StartAsync().Wait();
            connectionId = connection.ConnectionId;
        }

        public async Task ConnectAsync(string serverUrl)
        {
            try
            {
                if (_instance.connection != null && _instance.connection.State == HubConnectionState.Connected)
                {
                    return;
                }
                connection = new HubConnectionBuilder().WithUrl(serverUrl).Build();
                connection.Closed += async (error) =>
                {
                    if (error != null)
                    {
                        await Task.Delay(new Random().Next(0, 5) * 1000);
                        await connection.StartAsync();
                        connectionId = connection.ConnectionId;
                    }
                };
                await connection.StartAsync();
                connectionId = connection.ConnectionId;
            }
            catch (Exception)
            {
                throw;
            }

        }

        public void RegisterMonitor<T1>(string methodName, Action<T1> action)
        {
            try
            {
                // Removing first makes a new registration replace earlier handlers for this name
                // instead of adding to them. Errors from Remove are ignored.
                connection.Remove(methodName);
            }
            catch (Exception)
            {
            }
            connection.On(methodName, action);
        }

        public void RegisterMonitor<T1,T2,T3>(string methodName, Action<T1, T2, T3> action)
        {
            try
            {
                connection.Remove(methodName);
            }
            catch (Exception)
            {
            }
            connection.On(methodName, action);
        }
    }
}
