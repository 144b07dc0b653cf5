namespace WindowsApplication1.My {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
        private static System.Collections.Generic.List<System.WeakReference> __ENCList = new System.Collections.Generic.List<System.WeakReference>();
        
        [STAThread()]
        [DebuggerHidden()]
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static void Main(string[] Args) {
            try {
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(UseCompatibleTextRendering);
            }
            finally {
            }
            MyProject.Application.Run(Args);
        }
        [DebuggerNonUserCode()]
        private static void __ENCAddToList(object value) {
            lock (__ENCList) {
                if ((__ENCList.Count == __ENCList.Capacity)) {
                    int ValueCanBeRemoved = 0;
                    int NewIndex = 0;
                    int LastIndex = (__ENCList.Count - 1);
                    for (int i = NewIndex; (i <= LastIndex); i++) {
                        if (__ENCList[i].IsAlive) {
                            if ((i != ValueCanBeRemoved)) {
                                __ENCList[ValueCanBeRemoved] = __ENCList[i];
                            }
                            ValueCanBeRemoved = (ValueCanBeRemoved + 1);
                        }
                    }
                    __ENCList.RemoveRange(ValueCanBeRemoved, (__ENCList.Count - ValueCanBeRemoved));
                    __ENCList.Capacity = __ENCList.Count;
                }
                __ENCList.Add(new System.WeakReference(RuntimeHelpers.GetObjectValue(value)));
            }
        }
        
        [DebuggerStepThrough()]
        public MyApplication() : 
                base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
            __ENCAddToList(this);
            this.IsSingleInstance = false;
            this.EnableVisualStyles = true;
            this.SaveMySettingsOnExit = true;
            this.ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }
        
        [DebuggerStepThrough()]
        protected override void OnCreateMainForm() {
            this.MainForm = global::WindowsApplication1.My.MyProject.Forms.FRMACT;
        }
    }
}
