namespace WindowsApplication1
{
    namespace My
    {

        // NOTE: This file is auto-generated; do not modify it directly.  To make changes,
        // or if you encounter build errors in this file, go to the Project Designer
        // (go to Project Properties or double-click the My Project node in
        // Solution Explorer), and make changes on the Settings tab.
        // 




        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
        {
            private static bool addedHandler;

            private static object addedHandlerLockObject = new object();

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute(), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            private static void AutoSaveSettings(object sender, global::System.EventArgs e)
            {
                if (My.MyProject.Application.SaveMySettingsOnExit)
                {
                    My.MySettingsProperty.Settings.Save();
                }
            }

            public static MySettings Default
            {
                get
                {

                    // Checked again inside the lock so the Shutdown handler is attached only once
                    // when several threads race here.
                    if (!addedHandler)
                    {
                        lock (addedHandlerLockObject)
                        {
                            if (!addedHandler)
                            {
                                My.MyProject.Application.Shutdown += AutoSaveSettings;
                                addedHandler = true;
                            }
                        }
                    }
                    return defaultInstance;
                }
            }

            /// <summary>
            /// Wrapped with Synchronized so the shared instance can be used from several threads.
            /// </summary>
            private static MySettings defaultInstance = (MySettings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings());

            [global::System.Configuration.ApplicationScopedSettingAttribute(), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Configuration.DefaultSettingValueAttribute("None")]
            public global::System.Windows.Forms.BorderStyle Basicname
            {
                get
                {
                    return ((global::System.Windows.Forms.BorderStyle)(this["Basicname"]));
                }
            }
        }

        [global::Microsoft.VisualBasic.HideModuleNameAttribute(), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal static class MySettingsProperty
        {
            internal static MySettings Settings
            {
                get
                {
                    return MySettings.Default;
                }
            }
        }
    }
}
