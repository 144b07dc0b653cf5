namespace WindowsApplication1.My {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    
    
    [HideModuleNameAttribute()]
    [StandardModuleAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal sealed partial class MyProject {
        
        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
        
        private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();
        
        private static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User>();
        
        private static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();
        
        private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();
        
        [HelpKeywordAttribute("My.Computer")]
        internal static MyComputer Computer {
            [DebuggerHidden()]
            get {
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        
        [HelpKeywordAttribute("My.Application")]
        internal static MyApplication Application {
            [DebuggerHidden()]
            get {
                return m_AppObjectProvider.GetInstance;
            }
        }
        
        [HelpKeywordAttribute("My.User")]
        internal static Microsoft.VisualBasic.ApplicationServices.User User {
            [DebuggerHidden()]
            get {
                return m_UserObjectProvider.GetInstance;
            }
        }
        
        [HelpKeywordAttribute("My.Forms")]
        internal static MyForms Forms {
            [DebuggerHidden()]
            get {
                return m_MyFormsObjectProvider.GetInstance;
            }
        }
        
        [HelpKeywordAttribute("My.WebServices")]
        internal static MyWebServices WebServices {
            [DebuggerHidden()]
            get {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        
        [MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed partial class MyForms {
            public Frmabout m_Frmabout;
            
            public FRMACT m_FRMACT;
            
            public FrmLogin m_FrmLogin;
            
            public frmSetting m_frmSetting;
            
            public Test m_Test;
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public MyForms() {
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            internal new Type GetType() {
                return typeof(MyProject.MyForms);
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
            
            [DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance)
                        where T : Form, new() {
                if (((Instance == null) || Instance.IsDisposed)) {
                    if ((m_FormBeingCreated == null)) {
                        m_FormBeingCreated = new Hashtable();
                    }
                    if (m_FormBeingCreated.ContainsKey(typeof(T))) {
                        throw new InvalidOperationException("The form " + typeof(T).Name + " is being created from its own constructor.");
                    }
                    m_FormBeingCreated.Add(typeof(T), null);
                    try {
                        return new T();
                    }
                    finally {
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                else {
                    return Instance;
                }
            }
            
            [DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance)
                        where T : Form {
                instance.Dispose();
                instance = ((T)(null));
            }
            
            [ThreadStatic()]
            private static Hashtable m_FormBeingCreated;
            
            public Frmabout Frmabout {
                [DebuggerNonUserCode()]
                get {
                    this.m_Frmabout = Create__Instance__<Frmabout>(this.m_Frmabout);
                    return this.m_Frmabout;
                }
                [DebuggerNonUserCode()]
                set {
                    if ((value == this.m_Frmabout)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_Frmabout);
                }
            }
            
            public FRMACT FRMACT {
                [DebuggerNonUserCode()]
                get {
                    this.m_FRMACT = Create__Instance__<FRMACT>(this.m_FRMACT);
                    return this.m_FRMACT;
                }
                [DebuggerNonUserCode()]
                set {
                    if ((value == this.m_FRMACT)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FRMACT);
                }
            }
            
            public FrmLogin FrmLogin {
                [DebuggerNonUserCode()]
                get {
                    this.m_FrmLogin = Create__Instance__<FrmLogin>(this.m_FrmLogin);
                    return this.m_FrmLogin;
                }
                [DebuggerNonUserCode()]
                set {
                    if ((value == this.m_FrmLogin)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FrmLogin);
                }
            }
            
            public frmSetting frmSetting {
                [DebuggerNonUserCode()]
                get {
                    this.m_frmSetting = Create__Instance__<frmSetting>(this.m_frmSetting);
                    return this.m_frmSetting;
                }
                [DebuggerNonUserCode()]
                set {
                    if ((value == this.m_frmSetting)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_frmSetting);
                }
            }
            
            public Test Test {
                [DebuggerNonUserCode()]
                get {
                    this.m_Test = Create__Instance__<Test>(this.m_Test);
                    return this.m_Test;
                }
                [DebuggerNonUserCode()]
                set {
                    if ((value == this.m_Test)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_Test);
                }
            }
        }
        
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class MyWebServices {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public MyWebServices() {
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override bool Equals(object o) {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            internal new Type GetType() {
                return typeof(MyProject.MyWebServices);
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override string ToString() {
                return base.ToString();
            }
            
            [DebuggerHidden()]
            private static T Create__Instance__<T>(T instance)
                        where T : new() {
                if ((instance == null)) {
                    return new T();
                }
                else {
                    return instance;
                }
            }
            
            [DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) {
                instance = default(T);
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComVisible(false)]
        internal sealed class ThreadSafeObjectProvider<T>
            where T : new() {
            
            [ThreadStatic()]
            private static T m_ThreadStaticValue;
            
            internal T GetInstance {
                [DebuggerHidden()]
                get {
                    if ((m_ThreadStaticValue == null)) {
                        m_ThreadStaticValue = new T();
                    }
                    return m_ThreadStaticValue;
                }
            }
            
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider() {
            }
        }
    }
}
