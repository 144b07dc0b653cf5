#pragma warning disable 1591

using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;

namespace WindowsApplication1
{
    public partial class FRMACT : System.Windows.Forms.Form
    {
        
        internal virtual System.Windows.Forms.Label Lbstatus
        {
            get
            {
                return this._Lbstatus;
            }
            // Synchronized makes this setter hold a lock on the form instance while it runs; the
            // other control setters carry the same attribute.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Lbstatus = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button lbname
        {
            get
            {
                return this._lbname;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._lbname = value;
            }
        }

        internal virtual System.Windows.Forms.Button Btwrite1
        {
            get
            {
                return this._Btwrite1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Btwrite1 only gets hover and leave handlers, no Click.
                System.EventHandler btread_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler pbstatus_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                // Handlers are removed from the old control before the new one is stored, so a
                // replaced control stops raising them. Removal works with a freshly created
                // delegate because delegates to the same method and target compare equal.
                if ((this._Btwrite1 != null))
                {
                    this._Btwrite1.MouseLeave -= btread_MouseLeave_1;
                    this._Btwrite1.MouseHover -= pbstatus_MouseHover_1;
                }
                this._Btwrite1 = value;
                if ((this._Btwrite1 != null))
                {
                    this._Btwrite1.MouseLeave += btread_MouseLeave_1;
                    this._Btwrite1.MouseHover += pbstatus_MouseHover_1;
                }
            }
        }
        
        internal virtual System.Windows.Forms.ToolTip ToolTip1
        {
            get
            {
                return this._ToolTip1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ToolTip1 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button btabout
        {
            get
            {
                return this._btabout;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler btread_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler pbstatus_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                System.EventHandler button27_Click_1 = new System.EventHandler(btabout_Click);
                if ((this._btabout != null))
                {
                    this._btabout.MouseLeave -= btread_MouseLeave_1;
                    this._btabout.MouseHover -= pbstatus_MouseHover_1;
                    this._btabout.Click -= button27_Click_1;
                }
                this._btabout = value;
                if ((this._btabout != null))
                {
                    this._btabout.MouseLeave += btread_MouseLeave_1;
                    this._btabout.MouseHover += pbstatus_MouseHover_1;
                    this._btabout.Click += button27_Click_1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Bthelp
        {
            get
            {
                return this._Bthelp;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler button28_Click_1 = new System.EventHandler(Bthelp_Click);
                System.EventHandler btread_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler pbstatus_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._Bthelp != null))
                {
                    this._Bthelp.Click -= button28_Click_1;
                    this._Bthelp.MouseLeave -= btread_MouseLeave_1;
                    this._Bthelp.MouseHover -= pbstatus_MouseHover_1;
                }
                this._Bthelp = value;
                if ((this._Bthelp != null))
                {
                    this._Bthelp.Click += button28_Click_1;
                    this._Bthelp.MouseLeave += btread_MouseLeave_1;
                    this._Bthelp.MouseHover += pbstatus_MouseHover_1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button33
        {
            get
            {
                return this._Button33;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Clicks on Button33 go to Button33_Click_1.
                System.EventHandler button29_Click_1 = new System.EventHandler(Button33_Click_1);
                if ((this._Button33 != null))
                {
                    this._Button33.Click -= button29_Click_1;
                }
                this._Button33 = value;
                if ((this._Button33 != null))
                {
                    this._Button33.Click += button29_Click_1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Btread
        {
            get
            {
                return this._Btread;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler btread_Click_1 = new System.EventHandler(Btread_Click);
                System.EventHandler btread_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler pbstatus_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._Btread != null))
                {
                    this._Btread.Click -= btread_Click_1;
                    this._Btread.MouseLeave -= btread_MouseLeave_1;
                    this._Btread.MouseHover -= pbstatus_MouseHover_1;
                }
                this._Btread = value;
                if ((this._Btread != null))
                {
                    this._Btread.Click += btread_Click_1;
                    this._Btread.MouseLeave += btread_MouseLeave_1;
                    this._Btread.MouseHover += pbstatus_MouseHover_1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Btwrite
        {
            get
            {
                return this._Btwrite;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler btwrite_Click_1 = new System.EventHandler(Btwrite_Click);
                System.EventHandler btread_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler pbstatus_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._Btwrite != null))
                {
                    this._Btwrite.Click -= btwrite_Click_1;
                    this._Btwrite.MouseLeave -= btread_MouseLeave_1;
                    this._Btwrite.MouseHover -= pbstatus_MouseHover_1;
                }
                this._Btwrite = value;
                if ((this._Btwrite != null))
                {
                    this._Btwrite.Click += btwrite_Click_1;
                    this._Btwrite.MouseLeave += btread_MouseLeave_1;
                    this._Btwrite.MouseHover += pbstatus_MouseHover_1;
                }
            }
        }

        internal virtual System.Windows.Forms.ImageList Imagedongle
        {
            get
            {
                return this._Imagedongle;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Imagedongle = value;
            }
        }
        
        internal virtual System.Windows.Forms.Timer Timer3
        {
            get
            {
                return this._Timer3;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler timer3_Tick_1 = new System.EventHandler(Timer3_Tick);
                if ((this._Timer3 != null))
                {
                    this._Timer3.Tick -= timer3_Tick_1;
                }
                this._Timer3 = value;
                if ((this._Timer3 != null))
                {
                    this._Timer3.Tick += timer3_Tick_1;
                }
            }
        }
        
        internal virtual System.Windows.Forms.ImageList ImageList1
        {
            get
            {
                return this._ImageList1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ImageList1 = value;
            }
        }
        
        internal virtual WindowsApplication1.UCtabcontrol TabUser
        {
            get
            {
                return this._TabUser;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._TabUser = value;
            }
        }
        
        internal virtual System.Windows.Forms.ProgressBar pbstatus
        {
            get
            {
                return this._pbstatus;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._pbstatus = value;
            }
        }
        
        internal virtual System.Windows.Forms.PictureBox PictureBox2
        {
            get
            {
                return this._PictureBox2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._PictureBox2 = value;
            }
        }

        internal virtual System.Windows.Forms.Button btnLoad
        {
            get
            {
                return this._btnLoad;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler btnLoad_Click_1 = new System.EventHandler(btnLoad_Click);
                System.EventHandler btread_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler pbstatus_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._btnLoad != null))
                {
                    this._btnLoad.Click -= btnLoad_Click_1;
                    this._btnLoad.MouseLeave -= btread_MouseLeave_1;
                    this._btnLoad.MouseHover -= pbstatus_MouseHover_1;
                }
                this._btnLoad = value;
                if ((this._btnLoad != null))
                {
                    this._btnLoad.Click += btnLoad_Click_1;
                    this._btnLoad.MouseLeave += btread_MouseLeave_1;
                    this._btnLoad.MouseHover += pbstatus_MouseHover_1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnOpen
        {
            get
            {
                return this._btnOpen;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler btread_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler pbstatus_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                System.EventHandler btnOpen_Click_1 = new System.EventHandler(btnOpen_Click);
                if ((this._btnOpen != null))
                {
                    this._btnOpen.MouseLeave -= btread_MouseLeave_1;
                    this._btnOpen.MouseHover -= pbstatus_MouseHover_1;
                    this._btnOpen.Click -= btnOpen_Click_1;
                }
                this._btnOpen = value;
                if ((this._btnOpen != null))
                {
                    this._btnOpen.MouseLeave += btread_MouseLeave_1;
                    this._btnOpen.MouseHover += pbstatus_MouseHover_1;
                    this._btnOpen.Click += btnOpen_Click_1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnSave
        {
            get
            {
                return this._btnSave;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler btnSave_Click_1 = new System.EventHandler(btnSave_Click);
                System.EventHandler btread_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler pbstatus_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._btnSave != null))
                {
                    this._btnSave.Click -= btnSave_Click_1;
                    this._btnSave.MouseLeave -= btread_MouseLeave_1;
                    this._btnSave.MouseHover -= pbstatus_MouseHover_1;
                }
                this._btnSave = value;
                if ((this._btnSave != null))
                {
                    this._btnSave.Click += btnSave_Click_1;
                    this._btnSave.MouseLeave += btread_MouseLeave_1;
                    this._btnSave.MouseHover += pbstatus_MouseHover_1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnProgram
        {
            get
            {
                return this._btnProgram;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler btread_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler pbstatus_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                System.EventHandler btnProgram_Click_1 = new System.EventHandler(btnProgram_Click);
                if ((this._btnProgram != null))
                {
                    this._btnProgram.MouseLeave -= btread_MouseLeave_1;
                    this._btnProgram.MouseHover -= pbstatus_MouseHover_1;
                    this._btnProgram.Click -= btnProgram_Click_1;
                }
                this._btnProgram = value;
                if ((this._btnProgram != null))
                {
                    this._btnProgram.MouseLeave += btread_MouseLeave_1;
                    this._btnProgram.MouseHover += pbstatus_MouseHover_1;
                    this._btnProgram.Click += btnProgram_Click_1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnUnlock
        {
            get
            {
                return this._btnUnlock;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // btnUnlock gets no Click handler here, only hover and leave.
                System.EventHandler btnUnlock_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler pbstatus_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._btnUnlock != null))
                {
                    this._btnUnlock.MouseLeave -= btnUnlock_MouseLeave_1;
                    this._btnUnlock.MouseHover -= pbstatus_MouseHover_1;
                }
                this._btnUnlock = value;
                if ((this._btnUnlock != null))
                {
                    this._btnUnlock.MouseLeave += btnUnlock_MouseLeave_1;
                    this._btnUnlock.MouseHover += pbstatus_MouseHover_1;
                }
            }
        }

        internal virtual System.Windows.Forms.ContextMenuStrip mnuRW
        {
            get
            {
                return this._mnuRW;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._mnuRW = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuReadOneByte
        {
            get
            {
                return this._mnuReadOneByte;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler mnuReadOneByte_Click_1 = new System.EventHandler(mnuReadOneByte_Click);
                if ((this._mnuReadOneByte != null))
                {
                    this._mnuReadOneByte.Click -= mnuReadOneByte_Click_1;
                }
                this._mnuReadOneByte = value;
                if ((this._mnuReadOneByte != null))
                {
                    this._mnuReadOneByte.Click += mnuReadOneByte_Click_1;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuWriteOneByte
        {
            get
            {
                return this._mnuWriteOneByte;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler mnuWriteOneByte_Click_1 = new System.EventHandler(mnuWriteOneByte_Click);
                if ((this._mnuWriteOneByte != null))
                {
                    this._mnuWriteOneByte.Click -= mnuWriteOneByte_Click_1;
                }
                this._mnuWriteOneByte = value;
                if ((this._mnuWriteOneByte != null))
                {
                    this._mnuWriteOneByte.Click += mnuWriteOneByte_Click_1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btlock
        {
            get
            {
                return this._btlock;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Clicking btlock runs Pic_Click.
                System.EventHandler pic_Click_1 = new System.EventHandler(Pic_Click);
                if ((this._btlock != null))
                {
                    this._btlock.Click -= pic_Click_1;
                }
                this._btlock = value;
                if ((this._btlock != null))
                {
                    this._btlock.Click += pic_Click_1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btResistor
        {
            get
            {
                return this._btResistor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler btResistor_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler pbstatus_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                System.EventHandler btResistor_Click_1 = new System.EventHandler(btResistor_Click);
                if ((this._btResistor != null))
                {
                    this._btResistor.MouseLeave -= btResistor_MouseLeave_1;
                    this._btResistor.MouseHover -= pbstatus_MouseHover_1;
                    this._btResistor.Click -= btResistor_Click_1;
                }
                this._btResistor = value;
                if ((this._btResistor != null))
                {
                    this._btResistor.MouseLeave += btResistor_MouseLeave_1;
                    this._btResistor.MouseHover += pbstatus_MouseHover_1;
                    this._btResistor.Click += btResistor_Click_1;
                }
            }
        }

        public string strwindows()
        {
            string ab;

            ab = Strings.Space(100);
            GetWinDir(ref ab, 100);
            // Trim strips only spaces, so this cuts off the last remaining character of the filled
            // buffer. If nothing was written, the trimmed text is empty and Left gets a length of
            // -1, which throws.
            ab = Strings.Left(Strings.Trim(ab), Strings.Len(Strings.Trim(ab)) - 1);
            // Adds a trailing separator unless the path already ends in one; for example,
            // "C:\Windows" becomes "C:\Windows\".
            if (!(Strings.Mid(ab, Strings.Len(ab), 1).CompareTo("\\") == 0 | Strings.Mid(ab, Strings.Len(ab), 1).CompareTo("/") == 0))
            {
                ab = ab + "\\";
            }

            return ab;
        }
        public string strsys()
        {
            string ab;

            ab = Strings.Space(100);
            GetSystemDirectory(ref ab, 100);
            // Same trimming as in strwindows: the last non-space character is dropped before the
            // separator check.
            ab = Strings.Left(Strings.Trim(ab), Strings.Len(Strings.Trim(ab)) - 1);
            if (!(Strings.Mid(ab, Strings.Len(ab), 1).CompareTo("\\") == 0 | Strings.Mid(ab, Strings.Len(ab), 1).CompareTo("/") == 0))
            {
                ab = ab + "\\";
            }

            return ab;
        }

        public void saveinput()
        {

            if (inTexts.Count > 0)
            {

            }


        }
        /// <summary>
        /// Copies the Value of one Param node onto the input entry with the same name.
        /// </summary>
        public void updateInput(XmlNode node)
        {
            // Param nodes without a Name or a Value child are skipped.
            XmlNode name = node.SelectSingleNode("./Name");


            if (!(name == null))
            {
                string strName = name.InnerText;
                XmlNode val = node.SelectSingleNode("./Value");
                if (!(val == null))
                {
                    string strValue = val.InnerText;

                    // Only the first entry whose name matches gets the value. Names with no entry
                    // in inTexts are ignored, so inTexts must be filled before loading.
                    int loop10 = inTexts.Count - 1;
                    for (int i2 = 0; i2 <= loop10; i2++)
                    {
                        if (globalfunction.Compare(strName, inTexts[i2].name))
                        {
                            inTexts[i2].value = strValue;
                            return;
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Loads the stored configuration and writes its values into the inTexts entries that
        /// already exist; it never adds entries.
        /// </summary>
        public void openSetting()
        {

            string fn = SelfStore.ReadConfig();

            // A null or empty name from ReadConfig means there is nothing to load, and the inputs
            // keep their current values.
            if (!(string.IsNullOrEmpty(fn)))
            {
                XmlNode doc = FXML.ReadXML(fn, "CPMU_CONFIG");
                if (!(doc == null))
                {
                    XmlNodeList nodes = doc.SelectNodes("./Param");
                    foreach (XmlNode node in nodes)
                    {
                        updateInput(node);
                    }

                }
            }



        }
        public void saveSetting()
        {
            // With no inputs nothing is saved at all, so saveConfig is never called with an empty
            // document.
            if (inTexts.Count <= 0)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            // The layout written here, a CPMU_CONFIG root with Param entries holding Name and
            // Value, is the one openSetting reads back.
            sb.AppendLine(Mfunction.XMLHeader());
            sb.AppendLine("<CPMU_CONFIG>");
            int lopp1 = inTexts.Count - 1;
            for (int i2 = 0; i2 <= lopp1; i2++)
            {
                inputText it = inTexts[i2];
                sb.AppendLine("<Param>");
                sb.AppendLine(FXML.GetSaveNode("Name", it.name));
                sb.AppendLine(FXML.GetSaveNode("Value", it.value));
                sb.AppendLine("</Param>");
                // This clears only the local reference; the entry stays in inTexts.
                it = null;
            }
            sb.AppendLine("</CPMU_CONFIG>");
            SelfStore.saveConfig(sb.ToString());
        }
        private void FRMACT_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Inputs are saved on every close of the form, whatever the close reason.
            saveSetting();
        }
        private void Form2_Load(System.Object sender, System.EventArgs e)
        {
           
            this.BackColor = Color.FromArgb(217, 217, 217);

           
            // The hover colour equals the back colour, so the lbname button keeps the same look
            // under the mouse.
            lbname.BackColor = Color.FromArgb(217, 217, 217);
            lbname.FlatAppearance.MouseOverBackColor = Color.FromArgb(217, 217, 217);

            setButtonColor();
            inifile(filedir());

            Mfunction.USBDEVICE = new CUSB();
            // The handler is attached before Connected is checked, and a device already present is
            // handled by calling the handler directly, so both paths run the same connect steps.
            Mfunction.USBDEVICE.ChangeStatus += USB_ChangeStatus;

            if ((Mfunction.USBDEVICE.Connected))
            {
                USB_ChangeStatus(true);
            }

            // Called directly instead of through LevelAccess, because that setter skips
            // UpdateLevel when the value is unchanged; this way level 0 is always applied at
            // start.
            UpdateLevel(0);
        }

        public void SetI2CFrequency()
        {
            // The rate follows Mfunction.is400Khz; both branches send a three-byte bulk command to
            // the adapter.
            if (Mfunction.is400Khz)
            {
                // Set to 400 Khz
                Mfunction.USBDEVICE.WriteToBulk(new byte[3] { 0x24, 0x28, 0x00 });
            }
            else
            {
                // Set to 100 Khz
                Mfunction.USBDEVICE.WriteToBulk(new byte[3] { 0x24, 0x64, 0x00 });
            }
            return;
        }
        public void USB_ChangeStatus(bool v)
        {
            if ((v))
            {
                // Btwrite1 has no Click handler; its image only shows the adapter state, index 1
                // when connected and index 0 when not.
                Btwrite1.BackgroundImage = Imagedongle.Images[1];
                // On every connect IDOUT runs and then the I2C rate is sent again, so the rate
                // chosen by Mfunction.is400Khz also applies after a reconnect.
                IDOUT();
                SetI2CFrequency();
            }

            else
            {
                Btwrite1.BackgroundImage = Imagedongle.Images[0];
            }
        }
        public void setButtonColor()
        {
            int n10 = 0;
            Btread.BackgroundImage = (ImageList1.Images[n10]);
            // Images are taken at every second index starting at n10. btResistor uses the fixed
            // index 28, so ImageList1 needs at least 29 images or the indexer throws.
            Btwrite.BackgroundImage = (ImageList1.Images[n10 + 2]);
            Bthelp.BackgroundImage = (ImageList1.Images[n10 + 4]);
            btabout.BackgroundImage = (ImageList1.Images[n10 + 6]);
            btnLoad.BackgroundImage = (ImageList1.Images[n10 + 8]);
            btnSave.BackgroundImage = (ImageList1.Images[n10 + 10]);
            btnOpen.BackgroundImage = (ImageList1.Images[n10 + 12]);
            btnProgram.BackgroundImage = (ImageList1.Images[n10 + 14]);
            btResistor.BackgroundImage = (ImageList1.Images[28]);
        }

        private string filedir()
        {
            string filename;
            // Searches the process's current working directory, which need not be the directory of
            // the executable.
            string[] dir = System.IO.Directory.GetFiles((System.IO.Directory.GetCurrentDirectory() + "\\"));
            string[] loop13 = dir;
            int loop14 = loop13.Length;
            for (int i1 = 0; i1 < loop14; i1++)
            {
                filename = loop13[i1];

                // Takes the last five characters and compares them in lower case, so "a.CPMU" and
                // "a.cpmu" both match. The first match is returned; GetFiles gives no fixed order,
                // so when several .cpmu files are present, which one wins is not defined.
                if (Strings.LCase(Strings.Mid(filename, Strings.Len(filename) - 4, 5)).CompareTo(".cpmu") == 0)
                {
                    return filename;
                }


            }

            // An empty string means no .cpmu file was found.
            return "";

        }

        /// <summary>
        /// The access level that decides which controls UpdateLevel shows or hides.
        /// </summary>
        public byte LevelAccess
        {
            get { return _level; }
            set
            {
                // UpdateLevel runs only when the level actually changes.
                if (value != _level)
                {
                    _level = value;
                    UpdateLevel(value);
                }
            }
        }

        public void UpdateLevel(byte level)
        {
            // The number_ fields are used as the highest index, not as counts, because each loop
            // runs up to and including them; each array needs number_x + 1 filled entries.
            // ListLabel instead stops at Count - 1.
            int loop15 = number_buttontext;
            for (int index = 0; index <= loop15; index++)
            {
                Buttontext[index].SetLevel(level);
            }

            int loop16 = number_checkbox;
            for (int index = 0; index <= loop16; index++)
            {
                checkbo[index].SetLevel(level);
            }

            int loop17 = number_combobox;
            for (int index = 0; index <= loop17; index++)
            {
                combobo[index].SetLevel(level);
            }

            int loop18 = number_groupbox;
            for (int index = 0; index <= loop18; index++)
            {
                groupbo[index].SetLevel(level);
            }

            int loop19 = ListLabel.Count - 1;
            for (int index = 0; index <= loop19; index++)
            {
                ListLabel[index].SetLevel(level);
            }

        }

        public static bool ValidateInput(string regex, string input)
        {
            // A new Regex is built from the given pattern on every call.
            Regex validateInput = new Regex(regex);
            return validateInput.IsMatch(input);
        }

        /// <returns>TRUE for valid Hex value</returns>
        public static bool IsHex(string input)
        {
            // At least one character is required, so an empty string fails. A "0x" prefix or
            // spaces also make the match fail, and a null input throws in IsMatch.
            string regex = "^[0-9|a-f|A-F]+$";
            return ValidateInput(regex, input);
        }
        public System.Drawing.FontStyle GetFontStyle(string style)
        {

            string s = trimallandLcase(style);
            if (s.CompareTo("regular") == 0)
            {
                return System.Drawing.FontStyle.Regular;
            }
            else if (s.CompareTo("italic") == 0)
            {
                return System.Drawing.FontStyle.Italic;
            }
            else if (s.CompareTo("bold") == 0)
            {
                return System.Drawing.FontStyle.Bold;
            }
            else if (s.CompareTo("strikeout") == 0)
            {
                return System.Drawing.FontStyle.Strikeout;
            }
            else if (s.CompareTo("underline") == 0)
            {
                return System.Drawing.FontStyle.Underline;
            }
            else
            {
                // Unknown or empty names fall back to Regular. Only one style is returned, never a
                // combination.
                return System.Drawing.FontStyle.Regular;
            }
        }
        public void SetFontStyle(ref Control control, string style)
        {

            // Replaces the whole style and keeps the font name and size.
            control.Font = new Font(control.Font.Name, control.Font.Size, GetFontStyle(style));
        }
        public void SetFontName(ref Control control, string fontname)
        {
            // Any failure to build the font is swallowed, so the control keeps its current font.
            try
            {
                control.Font = new Font(fontname, control.Font.Size, control.Font.Style);
            }
            catch (Exception ex)
            {
            }
        }
        public void SetFontSize(ref Control control, string fontSize)
        {
            try
            {
                // float.Parse uses the current culture, so the decimal separator depends on system
                // settings. Text that does not parse, or a size the Font constructor rejects,
                // leaves the font unchanged.
                control.Font = new Font(control.Font.Name, float.Parse(fontSize), control.Font.Style);
            }
            catch (Exception ex)
            {
            }
        }
        public bool isProtect()
        {
            // A negative protectAddr or protectValue counts as not set and turns protection off,
            // whatever protectEnable holds.
            return protectAddr>=0 & protectValue>=0 ? protectEnable : false;
        }

    }
}

#pragma warning restore 1591
