// Stand-in for the add-in module of Add-in Express (AddinExpress.MSO), a commercial framework that no
// registry serves: the host connects the module, ribbon callbacks reach its controls, and COM
// registration writes the registry key through which Excel finds the add-in.
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    [Flags]
    public enum ADXOfficeHostApp { ohaExcel = 1 }

    public class ADXAddinModule : Component
    {
        public static ADXAddinModule CurrentInstance { get; private set; }

        public object HostApplication { get; private set; }

        public string AddinName { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public virtual IContainer GetContainer()
        {
            return null;
        }

        public virtual void UninstallControls()
        {
        }

        /// <summary>What the host calls when it loads the add-in (IDTExtensibility2.OnConnection).</summary>
        public void OnConnection(object application)
        {
            HostApplication = application;
            CurrentInstance = this;
        }

        /// <summary>What the host calls when it unloads the add-in (IDTExtensibility2.OnDisconnection).</summary>
        public void OnDisconnection()
        {
            UninstallControls();
            HostApplication = null;
            CurrentInstance = null;
        }

        /// <summary>The ribbon's callback: raises the event of the module's control whose Id the ribbon passes.</summary>
        public void OnRibbonAction(IRibbonControl control)
        {
            GetContainer().Components.OfType<ADXRibbonControl>().Single(c => c.Id == control.Id).RaiseAction(control);
        }

        public static void ADXRegister(Type t)
        {
            using (ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t))
            {
                foreach (string key in AddinKeys(t, module))
                {
                    using (RegistryKey addin = Registry.CurrentUser.CreateSubKey(key))
                    {
                        addin.SetValue("FriendlyName", module.AddinName);
                        addin.SetValue("LoadBehavior", 3);
                    }
                }
            }
        }

        public static void ADXUnregister(Type t)
        {
            using (ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t))
            {
                foreach (string key in AddinKeys(t, module))
                {
                    Registry.CurrentUser.DeleteSubKeyTree(key, false);
                }
            }
        }

        private static string[] AddinKeys(Type t, ADXAddinModule module)
        {
            string progId = ((ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute))).Value;
            return Enum.GetValues(typeof(ADXOfficeHostApp)).Cast<ADXOfficeHostApp>()
                .Where(app => (module.SupportedApps & app) != 0)
                .Select(app => @"Software\Microsoft\Office\" + app.ToString().Substring(3) + @"\Addins\" + progId).ToArray();
        }
    }
}
