/*
 * Drives Windows Firewall through its COM objects, created late-bound by ProgID or CLSID and used
 * through NetFwTypeLib interfaces. SetApplication and SetPort build an authorized-application
 * entry or an open-port entry and add it to the current profile of the local policy. The private
 * helpers report failure as false, and the public methods drop that result. TurnOn enables the
 * current profile's firewall only if it is off, and Status reads the same flag. Every operation
 * fetches a fresh manager object through GetFirewallManager.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.Data.SqlClient;
using System.Security.Cryptography;

namespace MART_PDA_SERVER
{
    class FireWall
    {
        /// <summary>
        /// ProgID of the open-port COM class that GloballyOpenPort instantiates.
        /// </summary>
        private const string PROGID_OPEN_PORT = "HNetCfg.FWOpenPort";
        /// <summary>
        /// CLSID of the firewall manager class; GetFirewallManager instantiates it and casts the
        /// result to INetFwMgr.
        /// </summary>
        private const string CLSID_FIREWALL_MANAGER = "{304CE942-6E39-40D8-943A-B913C40C9CD4}";
        private const string PROGID_AUTHORIZED_APPLICATION = "HNetCfg.FwAuthorizedApplication";  //授权程序

        /**
        * 添加特定可执行程序（exe）到防火墙信任列表
        * 这行函数可以添加特定可执行程序（exe）到防火墙信任列表，使之可以正常运 
        * 行应用（例如使用网络监听）
        * 参数：title－该应用程序在“防火墙设置信任程序”选项卡中的显示 
        *  AppPath－应用程序完整路径
        **/
        public static void SetApplication(string Title, string AppPath)
        {
            AuthorizeApplication(Title, AppPath, NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL, NetFwTypeLib.NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY);
            AuthorizeApplication(Title, AppPath, NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL, NetFwTypeLib.NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY);
        }

        /**
         * 添加一个特定端口到防火墙信任列表（IPv4）
         *  参数：title－端口描述, port-端口号，Protocal回NET_FW_IP_PROTOCOL_协议类型
         **/
        public static void SetPort(string Title, int PortNo, NetFwTypeLib.NET_FW_IP_PROTOCOL_ Protocal)
        {
            GloballyOpenPort(Title, PortNo, NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL, Protocal, NetFwTypeLib.NET_FW_IP_VERSION_.NET_FW_IP_VERSION_V4);
            GloballyOpenPort(Title, PortNo, NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL, Protocal, NetFwTypeLib.NET_FW_IP_VERSION_.NET_FW_IP_VERSION_V4);
        }

        /**
        * 设置防火墙状态
        * 如果防火墙已关闭，则将其打开
        */
        public static void TurnOn(bool turnOnBool)
        {
            NetFwTypeLib.INetFwMgr mgr = GetFirewallManager();
            // The flag is read first so the firewall is only written to when it is off. Nothing
            // here catches a failure of the write, so it reaches the caller.
            bool isFirewallOn = mgr.LocalPolicy.CurrentProfile.FirewallEnabled;
            if (!isFirewallOn)
                mgr.LocalPolicy.CurrentProfile.FirewallEnabled = true;
        }

        /**
          * 判断防火墙是否打开
          */
        public static bool Status()
        {
            NetFwTypeLib.INetFwMgr manager = GetFirewallManager();
            return manager.LocalPolicy.CurrentProfile.FirewallEnabled;
        }

        /// <summary>
        /// Creating the port object and the manager happens outside the try, so failures there
        /// throw. Only a failing Add is turned into false.
        /// </summary>
        private static bool GloballyOpenPort(string title, int portNo, NetFwTypeLib.NET_FW_SCOPE_ scope,
            NetFwTypeLib.NET_FW_IP_PROTOCOL_ protocol, NetFwTypeLib.NET_FW_IP_VERSION_ ipVersion)
        {
            Type objPortType = System.Type.GetTypeFromProgID(PROGID_OPEN_PORT);
            NetFwTypeLib.INetFwOpenPort port = Activator.CreateInstance(objPortType) as NetFwTypeLib.INetFwOpenPort;

            port.Name = title;
            port.Port = portNo;
            port.Scope = scope;
            port.Protocol = protocol;
            port.IpVersion = ipVersion;

            NetFwTypeLib.INetFwMgr mgr = GetFirewallManager();
            try
            {
                mgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Add(port);
            }
            catch
            {
                return false;
            }
            return true;
        }

        //获取INetFwMgr
        private static NetFwTypeLib.INetFwMgr GetFirewallManager()
        {
            // Activator.CreateInstance throws if the class is not registered, and the "as" cast
            // yields null if the object does not implement INetFwMgr.
            Type objectType = Type.GetTypeFromCLSID(new Guid(CLSID_FIREWALL_MANAGER));
            return Activator.CreateInstance(objectType) as NetFwTypeLib.INetFwMgr;
        }

        //添加应用程序授权（参数：软件标题，路径）
        private static bool AuthorizeApplication(string title, string applicationPath, NetFwTypeLib.NET_FW_SCOPE_ scope,
            NetFwTypeLib.NET_FW_IP_VERSION_ ipVersion)
        {
            // Unlike GloballyOpenPort, creating the object happens inside the try as well, so any
            // failure in this method returns false.
            try
            {
                Type objectType = Type.GetTypeFromProgID(PROGID_AUTHORIZED_APPLICATION);
                NetFwTypeLib.INetFwAuthorizedApplication auth = Activator.CreateInstance(objectType) as NetFwTypeLib.INetFwAuthorizedApplication;

                auth.Name = title;
                auth.ProcessImageFileName = applicationPath;
                auth.Scope = scope;
                auth.IpVersion = ipVersion;
                auth.Enabled = true;

                NetFwTypeLib.INetFwMgr manager = GetFirewallManager();
                manager.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(auth);
            }
            catch
            {
                return false;
            }
            return true;
        }

    }
}
