/*
 * Builds and drives a register-editing form from a .cpmu text file in the working directory. On
 * load, inifile reads the file section by section and creates check boxes, combos, text boxes, bit
 * buttons, labels and buttons on numbered tab pages. It records each register in parallel lists
 * (address, register, defaultvalue, Level, mark, rwType), and the controls reach a register by its
 * list index. Saved input values are read back from XML through SelfStore and fed, together with
 * the params, into Varies before upall refreshes every control. A CUSB object reports connection
 * changes; each connect repaints the dongle image and resends the ID pin level and the I2C speed
 * command. The property setters keep event handlers attached to whichever control instance is
 * current, and the inputs are written back to XML when the form closes.
 */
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
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Lbstatus = value;
            }
        }
        
        /// <summary>
        /// lbname is a Button that holds the product name from the .cpmu "name" key. FRMACT_Load
        /// gives it the form's gray and the same hover color, so hovering over it shows no change.
        /// No event handlers are wired here.
        /// </summary>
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

        /// <summary>
        /// Every wired control below uses this setter pattern: the handlers come off the old
        /// instance before the field changes and go onto the new one. A replaced control therefore
        /// no longer calls into the form, and no control is subscribed twice. The fresh delegates
        /// still remove the earlier ones because delegates compare equal by target and method.
        /// Assigning null only detaches. Btwrite1 gets hover and leave handlers only, and since it
        /// is not in toolbar() those handlers leave its image alone; USB_ChangeStatus sets its
        /// dongle image instead.
        /// </summary>
        internal virtual System.Windows.Forms.Button Btwrite1
        {
            get
            {
                return this._Btwrite1;
            }
            // MethodImplOptions.Synchronized makes this setter hold a lock on the form instance
            // while it runs, so concurrent assignments cannot interleave the detach, assign and
            // attach steps.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler bt_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler bt_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._Btwrite1 != null))
                {
                    this._Btwrite1.MouseLeave -= bt_MouseLeave_1;
                    this._Btwrite1.MouseHover -= bt_MouseHover_1;
                }
                this._Btwrite1 = value;
                if ((this._Btwrite1 != null))
                {
                    this._Btwrite1.MouseLeave += bt_MouseLeave_1;
                    this._Btwrite1.MouseHover += bt_MouseHover_1;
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
        
        /// <summary>
        /// btabout takes hover, leave and click handlers; its position 3 in toolbar() gives it
        /// images 6 and 7 of ImageList1.
        /// </summary>
        internal virtual System.Windows.Forms.Button btabout
        {
            get
            {
                return this._btabout;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler bt_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler bt_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                System.EventHandler btabout_Click_1 = new System.EventHandler(btabout_Click);
                if ((this._btabout != null))
                {
                    this._btabout.MouseLeave -= bt_MouseLeave_1;
                    this._btabout.MouseHover -= bt_MouseHover_1;
                    this._btabout.Click -= btabout_Click_1;
                }
                this._btabout = value;
                if ((this._btabout != null))
                {
                    this._btabout.MouseLeave += bt_MouseLeave_1;
                    this._btabout.MouseHover += bt_MouseHover_1;
                    this._btabout.Click += btabout_Click_1;
                }
            }
        }

        /// <summary>
        /// Bthelp sits at position 2 in toolbar(), so it uses images 4 and 5 of ImageList1.
        /// </summary>
        internal virtual System.Windows.Forms.Button Bthelp
        {
            get
            {
                return this._Bthelp;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler bthelp_Click_1 = new System.EventHandler(Bthelp_Click);
                System.EventHandler bt_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler bt_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._Bthelp != null))
                {
                    this._Bthelp.Click -= bthelp_Click_1;
                    this._Bthelp.MouseLeave -= bt_MouseLeave_1;
                    this._Bthelp.MouseHover -= bt_MouseHover_1;
                }
                this._Bthelp = value;
                if ((this._Bthelp != null))
                {
                    this._Bthelp.Click += bthelp_Click_1;
                    this._Bthelp.MouseLeave += bt_MouseLeave_1;
                    this._Bthelp.MouseHover += bt_MouseHover_1;
                }
            }
        }

        /// <summary>
        /// Button33 gets only a click handler and has no hover images.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button33
        {
            get
            {
                return this._Button33;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler button33_Click_1 = new System.EventHandler(Button33_Click);
                if ((this._Button33 != null))
                {
                    this._Button33.Click -= button33_Click_1;
                }
                this._Button33 = value;
                if ((this._Button33 != null))
                {
                    this._Button33.Click += button33_Click_1;
                }
            }
        }

        /// <summary>
        /// Btread is first in toolbar() and uses images 0 and 1.
        /// </summary>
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
                System.EventHandler bt_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler bt_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._Btread != null))
                {
                    this._Btread.Click -= btread_Click_1;
                    this._Btread.MouseLeave -= bt_MouseLeave_1;
                    this._Btread.MouseHover -= bt_MouseHover_1;
                }
                this._Btread = value;
                if ((this._Btread != null))
                {
                    this._Btread.Click += btread_Click_1;
                    this._Btread.MouseLeave += bt_MouseLeave_1;
                    this._Btread.MouseHover += bt_MouseHover_1;
                }
            }
        }

        /// <summary>
        /// Btwrite is second in toolbar() and uses images 2 and 3.
        /// </summary>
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
                System.EventHandler bt_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler bt_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._Btwrite != null))
                {
                    this._Btwrite.Click -= btwrite_Click_1;
                    this._Btwrite.MouseLeave -= bt_MouseLeave_1;
                    this._Btwrite.MouseHover -= bt_MouseHover_1;
                }
                this._Btwrite = value;
                if ((this._Btwrite != null))
                {
                    this._Btwrite.Click += btwrite_Click_1;
                    this._Btwrite.MouseLeave += bt_MouseLeave_1;
                    this._Btwrite.MouseHover += bt_MouseHover_1;
                }
            }
        }

        /// <summary>
        /// Holds the dongle images. USB_ChangeStatus shows index 1 on connect and index 0 on
        /// disconnect, so the list needs at least two images.
        /// </summary>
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
        
        /// <summary>
        /// Re-wires Timer3_Tick whenever the timer instance changes; this setter does not start or
        /// stop the timer.
        /// </summary>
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
        
        /// <summary>
        /// Holds the toolbar image strip that setButtonColor and the hover handlers read; normal
        /// and hover images alternate in it.
        /// </summary>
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
        
        /// <summary>
        /// The TabOutput pages of this tab control receive every control that inifile creates,
        /// indexed by the page number given in the .cpmu file.
        /// </summary>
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

        /// <summary>
        /// btnLoad is at position 4 in toolbar() and uses images 8 and 9.
        /// </summary>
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
                System.EventHandler bt_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler bt_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._btnLoad != null))
                {
                    this._btnLoad.Click -= btnLoad_Click_1;
                    this._btnLoad.MouseLeave -= bt_MouseLeave_1;
                    this._btnLoad.MouseHover -= bt_MouseHover_1;
                }
                this._btnLoad = value;
                if ((this._btnLoad != null))
                {
                    this._btnLoad.Click += btnLoad_Click_1;
                    this._btnLoad.MouseLeave += bt_MouseLeave_1;
                    this._btnLoad.MouseHover += bt_MouseHover_1;
                }
            }
        }

        /// <summary>
        /// btnOpen is at position 6 and uses images 12 and 13.
        /// </summary>
        internal virtual System.Windows.Forms.Button btnOpen
        {
            get
            {
                return this._btnOpen;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler bt_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler bt_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                System.EventHandler btnOpen_Click_1 = new System.EventHandler(btnOpen_Click);
                if ((this._btnOpen != null))
                {
                    this._btnOpen.MouseLeave -= bt_MouseLeave_1;
                    this._btnOpen.MouseHover -= bt_MouseHover_1;
                    this._btnOpen.Click -= btnOpen_Click_1;
                }
                this._btnOpen = value;
                if ((this._btnOpen != null))
                {
                    this._btnOpen.MouseLeave += bt_MouseLeave_1;
                    this._btnOpen.MouseHover += bt_MouseHover_1;
                    this._btnOpen.Click += btnOpen_Click_1;
                }
            }
        }

        /// <summary>
        /// btnSave is at position 5 and uses images 10 and 11.
        /// </summary>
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
                System.EventHandler bt_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler bt_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._btnSave != null))
                {
                    this._btnSave.Click -= btnSave_Click_1;
                    this._btnSave.MouseLeave -= bt_MouseLeave_1;
                    this._btnSave.MouseHover -= bt_MouseHover_1;
                }
                this._btnSave = value;
                if ((this._btnSave != null))
                {
                    this._btnSave.Click += btnSave_Click_1;
                    this._btnSave.MouseLeave += bt_MouseLeave_1;
                    this._btnSave.MouseHover += bt_MouseHover_1;
                }
            }
        }

        /// <summary>
        /// btnProgram is the last toolbar entry, at position 7, and uses images 14 and 15.
        /// </summary>
        internal virtual System.Windows.Forms.Button btnProgram
        {
            get
            {
                return this._btnProgram;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler bt_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler bt_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                System.EventHandler btnProgram_Click_1 = new System.EventHandler(btnProgram_Click);
                if ((this._btnProgram != null))
                {
                    this._btnProgram.MouseLeave -= bt_MouseLeave_1;
                    this._btnProgram.MouseHover -= bt_MouseHover_1;
                    this._btnProgram.Click -= btnProgram_Click_1;
                }
                this._btnProgram = value;
                if ((this._btnProgram != null))
                {
                    this._btnProgram.MouseLeave += bt_MouseLeave_1;
                    this._btnProgram.MouseHover += bt_MouseHover_1;
                    this._btnProgram.Click += btnProgram_Click_1;
                }
            }
        }

        /// <summary>
        /// btnUnlock gets hover and leave handlers but is not in toolbar(), so they find index -1
        /// and leave its image unchanged. No click handler is attached here.
        /// </summary>
        internal virtual System.Windows.Forms.Button btnUnlock
        {
            get
            {
                return this._btnUnlock;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler bt_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler bt_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                if ((this._btnUnlock != null))
                {
                    this._btnUnlock.MouseLeave -= bt_MouseLeave_1;
                    this._btnUnlock.MouseHover -= bt_MouseHover_1;
                }
                this._btnUnlock = value;
                if ((this._btnUnlock != null))
                {
                    this._btnUnlock.MouseLeave += bt_MouseLeave_1;
                    this._btnUnlock.MouseHover += bt_MouseHover_1;
                }
            }
        }

        /// <summary>
        /// inifile attaches this menu to every check box, combo, text box, bit button and variable
        /// label it creates, so the single-byte read and write items below serve all of them.
        /// </summary>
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

        /// <summary>
        /// Click is re-wired to mnuReadOneByte_Click whenever the item instance changes.
        /// </summary>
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

        /// <summary>
        /// Uses the same single-handler wiring for the write item.
        /// </summary>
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

        /// <summary>
        /// btlock has a click handler but no hover images.
        /// </summary>
        internal virtual System.Windows.Forms.Button btlock
        {
            get
            {
                return this._btlock;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler btlock_Click_1 = new System.EventHandler(btlock_Click);
                if ((this._btlock != null))
                {
                    this._btlock.Click -= btlock_Click_1;
                }
                this._btlock = value;
                if ((this._btlock != null))
                {
                    this._btlock.Click += btlock_Click_1;
                }
            }
        }

        /// <summary>
        /// btResistor opens frmSetting on click. Its hover handlers get index -1 from toolbar(), so
        /// it keeps image 28, which setButtonColor sets.
        /// </summary>
        internal virtual System.Windows.Forms.Button btResistor
        {
            get
            {
                return this._btResistor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler bt_MouseLeave_1 = new System.EventHandler(Bt_MouseLeave);
                System.EventHandler bt_MouseHover_1 = new System.EventHandler(Bt_MouseHover);
                System.EventHandler btResistor_Click_1 = new System.EventHandler(btResistor_Click);
                if ((this._btResistor != null))
                {
                    this._btResistor.MouseLeave -= bt_MouseLeave_1;
                    this._btResistor.MouseHover -= bt_MouseHover_1;
                    this._btResistor.Click -= btResistor_Click_1;
                }
                this._btResistor = value;
                if ((this._btResistor != null))
                {
                    this._btResistor.MouseLeave += bt_MouseLeave_1;
                    this._btResistor.MouseHover += bt_MouseHover_1;
                    this._btResistor.Click += btResistor_Click_1;
                }
            }
        }

        /// <summary>
        /// Returns the Windows directory reported by GetWinDir, ending in a separator. The
        /// 100-space buffer is passed by reference and filled in place.
        /// </summary>
        public string strwindows()
        {
            string dir;

            dir = Strings.Space(100);
            GetWinDir(ref dir, 100);
            // Strings.Trim removes the spaces left in the buffer, then Left keeps all but the last
            // remaining character.
            dir = Strings.Left(Strings.Trim(dir), Strings.Len(Strings.Trim(dir)) - 1);
            // Appends a backslash unless the last character is already a backslash or a slash, so
            // "C:\Windows" becomes "C:\Windows\". The | operator evaluates both comparisons.
            if (!(Strings.Mid(dir, Strings.Len(dir), 1).CompareTo("\\") == 0 | Strings.Mid(dir, Strings.Len(dir), 1).CompareTo("/") == 0))
            {
                dir = dir + "\\";
            }

            return dir;
        }
        /// <summary>
        /// Follows the same steps as strwindows, with GetSystemDirectory filling the buffer.
        /// </summary>
        public string strsys()
        {
            string dir;

            dir = Strings.Space(100);
            GetSystemDirectory(ref dir, 100);
            dir = Strings.Left(Strings.Trim(dir), Strings.Len(Strings.Trim(dir)) - 1);
            if (!(Strings.Mid(dir, Strings.Len(dir), 1).CompareTo("\\") == 0 | Strings.Mid(dir, Strings.Len(dir), 1).CompareTo("/") == 0))
            {
                dir = dir + "\\";
            }

            return dir;
        }

        public void saveinput()
        {

            if (inTexts.Count > 0)
            {

            }


        }
        /// <summary>
        /// Copies one saved Param node into the matching input. The node needs both a Name and a
        /// Value child, or it is ignored. The first input whose name globalfunction.Compare accepts
        /// takes the value as text, and the search stops there. With duplicate input names only the
        /// first is updated, and a name that matches no input is dropped.
        /// </summary>
        public void updateInput(XmlNode node)
        {
            // "./Name" looks only at direct children of the node.
            XmlNode name = node.SelectSingleNode("./Name");


            if (!(name == null))
            {
                string strName = name.InnerText;
                XmlNode val = node.SelectSingleNode("./Value");
                if (!(val == null))
                {
                    string strValue = val.InnerText;

                    for (int i2 = 0; i2 <= inTexts.Count - 1; i2++)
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
        /// Restores the input values that saveSetting stored. It must run after inifile has created
        /// the inputs, because updateInput only fills existing entries and never adds one.
        /// </summary>
        public void openSetting()
        {

            string content = SelfStore.ReadConfig();

            // A null or empty text from ReadConfig means there is nothing to load, and the inputs
            // keep their current values.
            if (!(string.IsNullOrEmpty(content)))
            {
                // FXML.ReadXML is given the root name CPMU_CONFIG, the same root that saveSetting
                // writes; a null result skips loading.
                XmlNode doc = FXML.ReadXML(content, "CPMU_CONFIG");
                if (!(doc == null))
                {
                    // Each direct Param child is applied in document order, so when a name
                    // repeats, the later value wins.
                    XmlNodeList nodes = doc.SelectNodes("./Param");
                    foreach (XmlNode node in nodes)
                    {
                        updateInput(node);
                    }

                }
            }



        }
        /// <summary>
        /// Writes every input's name and value as Param entries under a CPMU_CONFIG root, the
        /// layout that openSetting reads back. With no inputs it returns before
        /// SelfStore.saveConfig is called, so nothing is written.
        /// </summary>
        public void saveSetting()
        {
            if (inTexts.Count <= 0)
            {
                return;
            }
            // The text starts with the header line from Mfunction.XMLHeader, followed by one
            // Name/Value pair per input in inTexts order.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Mfunction.XMLHeader());
            sb.AppendLine("<CPMU_CONFIG>");
            for (int i2 = 0; i2 <= inTexts.Count - 1; i2++)
            {
                inputText it = inTexts[i2];
                sb.AppendLine("<Param>");
                sb.AppendLine(FXML.GetSaveNode("Name", it.name));
                sb.AppendLine(FXML.GetSaveNode("Value", it.value));
                sb.AppendLine("</Param>");
            }
            sb.AppendLine("</CPMU_CONFIG>");
            SelfStore.saveConfig(sb.ToString());
        }
        /// <summary>
        /// Runs saveSetting each time the form starts closing.
        /// </summary>
        private void FRMACT_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            saveSetting();
        }
        /// <summary>
        /// The order of steps matters here. inifile must build the control arrays before
        /// UpdateLevel walks them, and Mfunction.USBDEVICE must be assigned before
        /// USB_ChangeStatus, because its connect branch writes through that device.
        /// </summary>
        private void FRMACT_Load(System.Object sender, System.EventArgs e)
        {
           
            // The form and both lbname colors use the same light gray, RGB 217, 217, 217.
            this.BackColor = Color.FromArgb(217, 217, 217);

           
            lbname.BackColor = Color.FromArgb(217, 217, 217);
            lbname.FlatAppearance.MouseOverBackColor = Color.FromArgb(217, 217, 217);

            setButtonColor();
            // filedir returns "" when no .cpmu file exists; inifile then shows a message and
            // builds nothing.
            inifile(filedir());

            Mfunction.USBDEVICE = new CUSB();
            // The handler is subscribed after the constructor returns, so a connection made during
            // construction raises nothing here; the Connected check below covers that case.
            Mfunction.USBDEVICE.ChangeStatus += USB_ChangeStatus;

            if ((Mfunction.USBDEVICE.Connected))
            {
                USB_ChangeStatus(true);
            }

            // Calls UpdateLevel directly rather than through LevelAccess, whose setter skips a
            // value equal to the current level.
            UpdateLevel(0);
        }

        /// <summary>
        /// Sends one of two fixed three-byte commands, chosen by Mfunction.is400Khz.
        /// USB_ChangeStatus calls this on each connect, so a changed flag takes effect at the next
        /// call.
        /// </summary>
        public void SetI2CFrequency()
        {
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
        /// <summary>
        /// Handles CUSB.ChangeStatus and is also called directly by FRMACT_Load. When v is true
        /// (connected), the dongle image switches to index 1 and the ID pin level and the I2C speed
        /// are sent again, in that order. When v is false, it only shows image 0 and sends nothing.
        /// </summary>
        public void USB_ChangeStatus(bool v)
        {
            if ((v))
            {
                Btwrite1.BackgroundImage = Imagedongle.Images[1];
                IDOUT();
                SetI2CFrequency();
            }

            else
            {
                Btwrite1.BackgroundImage = Imagedongle.Images[0];
            }
        }
        /// <summary>
        /// Puts each toolbar button's normal, even-index image in place; Bt_MouseLeave restores the
        /// same indices after a hover. btResistor is outside toolbar(), so the image set here is
        /// never swapped.
        /// </summary>
        public void setButtonColor()
        {
            Btread.BackgroundImage = (ImageList1.Images[0]);
            // Images are taken at every second index starting at 0. btResistor uses the fixed
            // index 28, so ImageList1 needs at least 29 images or the indexer throws.
            Btwrite.BackgroundImage = (ImageList1.Images[2]);
            Bthelp.BackgroundImage = (ImageList1.Images[4]);
            btabout.BackgroundImage = (ImageList1.Images[6]);
            btnLoad.BackgroundImage = (ImageList1.Images[8]);
            btnSave.BackgroundImage = (ImageList1.Images[10]);
            btnOpen.BackgroundImage = (ImageList1.Images[12]);
            btnProgram.BackgroundImage = (ImageList1.Images[14]);
            btResistor.BackgroundImage = (ImageList1.Images[28]);
        }

        /// <summary>
        /// Lists the files in the working directory and returns the first whose last five
        /// characters, lowercased, equal ".cpmu", so "Board.CPMU" matches. GetFiles does not
        /// guarantee an order, so when there are several such files, any one of them may be picked.
        /// </summary>
        private string filedir()
        {
            string filename;
            string[] files = System.IO.Directory.GetFiles((System.IO.Directory.GetCurrentDirectory() + "\\"));
            for (int i1 = 0; i1 < files.Length; i1++)
            {
                filename = files[i1];

                // Mid is 1-based: for a path of length 20 it starts at 16 and takes 5 characters,
                // which are the last five.
                if (Strings.LCase(Strings.Mid(filename, Strings.Len(filename) - 4, 5)).CompareTo(".cpmu") == 0)
                {
                    return filename;
                }


            }

            // inifile treats the empty string as "not found".
            return "";

        }

        /// <summary>
        /// Holds the current access level. Setting a different value pushes it to every leveled
        /// control through UpdateLevel; setting the same value does nothing.
        /// </summary>
        public byte LevelAccess
        {
            get { return _level; }
            set
            {
                if (value != _level)
                {
                    _level = value;
                    UpdateLevel(value);
                }
            }
        }

        /// <summary>
        /// Passes level to each control's SetLevel. The number_* counters hold the index of the
        /// last element, because inifile resizes each array to counter + 1 and fills slot counter,
        /// so these loops use &lt;=. ListLabel is a list and runs to Count - 1. Text boxes,
        /// variable labels and calculated texts get no SetLevel call here.
        /// </summary>
        public void UpdateLevel(byte level)
        {
            for (int index = 0; index <= number_buttontext; index++)
            {
                Buttontext[index].SetLevel(level);
            }

            for (int index = 0; index <= number_checkbox; index++)
            {
                checkbo[index].SetLevel(level);
            }

            for (int index = 0; index <= number_combobox; index++)
            {
                combobo[index].SetLevel(level);
            }

            for (int index = 0; index <= number_groupbox; index++)
            {
                groupbo[index].SetLevel(level);
            }

            for (int index = 0; index <= ListLabel.Count - 1; index++)
            {
                ListLabel[index].SetLevel(level);
            }

        }

        /// <summary>
        /// Compiles regex on every call and reports whether any part of input matches, so the
        /// pattern needs anchors for a whole-string test.
        /// </summary>
        public static bool ValidateInput(string regex, string input)
        {
            Regex validateInput = new Regex(regex);
            return validateInput.IsMatch(input);
        }

        /// <returns>TRUE for valid Hex value</returns>
        public static bool IsHex(string input)
        {
            // The pattern is anchored at both ends and uses +, so the whole string must be one or
            // more hex digits. "1aF" passes, while "0x1A", "1 A" and "" fail. There is no length
            // limit, so "FFFFF" passes even though it does not fit in a byte.
            string regex = "^[0-9a-fA-F]+$";
            return ValidateInput(regex, input);
        }
        /// <summary>
        /// Maps one style name to a FontStyle after trimallandLcase, so "Bold" and "BOLD" both give
        /// Bold. Only single styles are recognised, and any other text falls back to Regular.
        /// </summary>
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
                return System.Drawing.FontStyle.Regular;
            }
        }
        /// <summary>
        /// Keeps the control's font name and size and replaces only the style. The ref parameter
        /// needs a variable typed Control, which is why inifile copies a label into c before
        /// calling.
        /// </summary>
        public void SetFontStyle(ref Control control, string style)
        {

            control.Font = new Font(control.Font.Name, control.Font.Size, GetFontStyle(style));
        }
        /// <summary>
        /// Keeps the size and style and swaps the font family. Any exception from the Font
        /// constructor is swallowed, and the control keeps its previous font.
        /// </summary>
        public void SetFontName(ref Control control, string fontname)
        {
            try
            {
                control.Font = new Font(fontname, control.Font.Size, control.Font.Style);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// float.Parse uses the current culture, so "9.5" can fail where the decimal separator is a
        /// comma. A parse error, or a size that the Font constructor rejects, is swallowed and the
        /// font stays unchanged.
        /// </summary>
        public void SetFontSize(ref Control control, string fontSize)
        {
            try
            {
                control.Font = new Font(control.Font.Name, float.Parse(fontSize), control.Font.Style);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Normalises section names, keys and style names before they are compared.
        /// </summary>
        public string trimallandLcase(string s)
        {
            return Strings.LCase(Functions.Trimall(s));
        }

        /// <summary>
        /// Places control on the tab page with the given number. Conversion.Val reads the leading
        /// number, so "2" selects page index 2 and text without a number selects 0. An index
        /// outside TabPages throws.
        /// </summary>
        private void addtopage(string page, Control control)
        {
            TabUser.TabOutput.TabPages[(int)Math.Round(Conversion.Val(page))].Controls.Add(control);
            // In front of what the page already holds, so a group box stays behind its content.
            control.BringToFront();
        }

        /// <summary>
        /// Builds the screen from a .cpmu file: "[kind]" starts an element and "key = value" lines
        /// fill it; registers and bits are named by their hex address. "[name]" of a sequence
        /// (basic, program, exprogram, load, exload, open, savetext, exsavetext, saveiact,
        /// exsaveiact, exread, exwrite) takes steps as "step = value", and so does a [button].
        /// </summary>
        public void inifile(string path)
        {
            // A fresh CAddress is created even when no file is found, so Addresscontrol is set on
            // every call.
            Addresscontrol = new CAddress();
            if (path == "")
            {
                MessageBox.Show("No .cpmu file was found in " + System.IO.Directory.GetCurrentDirectory() + ".", Text);
                return;
            }
            // Reset runs before parsing, so the Varies.Add calls after the loop start from the
            // reset state.
            Varies.Reset();
            string section = "";
            foreach (string line in System.IO.File.ReadAllLines(path))
            {
                string s = Mcalculator.STR_TAB(line);
                // A "[...]" line switches the current section, and its name is normalised, so
                // "[CheckBox]" gives "checkbox". Element sections create one new element here, and
                // every later key line goes to that newest element until the next header. Names
                // not listed, such as product and the sequence names, create nothing and only set
                // the section.
                if (s.StartsWith("["))
                {
                    section = trimallandLcase(s).Trim('[', ']');
                    switch (section)
                    {
                        // A register adds one slot to each of six parallel lists, so index r
                        // refers to the same register in all of them. mark starts at 0xFF and
                        // rwType at RW until keys override them.
                        case "register":
                            address.Add(0);
                            register.Add(0);
                            defaultvalue.Add(0);
                            Level.Add(0);
                            mark.Add(0xFF);
                            rwType.Add((byte)globalfunction.BitType.RW);
                            break;
                        case "group":
                            number_groupbox = number_groupbox + 1;
                            // Utils.CopyArray copies the old elements into the larger array, as
                            // ReDim Preserve does, so earlier groups survive the resize.
                            groupbo = (Cgroup[])Utils.CopyArray(groupbo, new Cgroup[number_groupbox + 1]);
                            groupbo[number_groupbox] = new Cgroup();
                            break;
                        case "checkbox":
                            number_checkbox = number_checkbox + 1;
                            checkbo = (Ccheckbox[])Utils.CopyArray(checkbo, new Ccheckbox[number_checkbox + 1]);
                            checkbo[number_checkbox] = new Ccheckbox();
                            // Every element built in this switch that has a context menu gets
                            // mnuRW.
                            checkbo[number_checkbox].check.ContextMenuStrip = mnuRW;
                            break;
                        case "combo":
                            number_combobox = number_combobox + 1;
                            combobo = (Ccombo[])Utils.CopyArray(combobo, new Ccombo[number_combobox + 1]);
                            combobo[number_combobox] = new Ccombo();
                            combobo[number_combobox].combo.ContextMenuStrip = mnuRW;
                            break;
                        case "textbox":
                            number_textbox = number_textbox + 1;
                            textbo = (Ctextbox[])Utils.CopyArray(textbo, new Ctextbox[number_textbox + 1]);
                            textbo[number_textbox] = new Ctextbox();
                            textbo[number_textbox].textbo.ContextMenuStrip = mnuRW;
                            break;
                        case "bitbutton":
                            number_buttontext = number_buttontext + 1;
                            Buttontext = (CButtontext[])Utils.CopyArray(Buttontext, new CButtontext[number_buttontext + 1]);
                            Buttontext[number_buttontext] = new CButtontext();
                            Buttontext[number_buttontext].butto.ContextMenuStrip = mnuRW;
                            Buttontext[number_buttontext].textbo.ContextMenuStrip = mnuRW;
                            break;
                        case "label":
                            // Labels are auto-sized and transparent, so the page behind them shows
                            // through.
                            ListLabel.Add(new CLabel() { lab = new Label() { AutoSize = true, BackColor = Color.Transparent } });
                            break;
                        case "caltext":
                            cTexts.Add(new CalText());
                            break;
                        case "varlabel":
                            varLabels.Add(new varLabel());
                            varLabels[varLabels.Count - 1].lb.ContextMenuStrip = mnuRW;
                            break;
                        case "input":
                            inTexts.Add(new inputText());
                            break;
                        case "param":
                            @params.Add(new param());
                            break;
                        case "button":
                            buttons.Add(new Cbutton());
                            break;
                    }
                    // A header line carries no key, so parsing moves to the next line.
                    continue;
                }
                // InStr is 1-based and returns 0 when there is no "=", so blank lines and any line
                // without "=" are skipped. For "Level = 2", eq is 7, the key "Level " normalises
                // to "level", and v is "2". Only the key is lowercased; v keeps its case.
                int eq = Strings.InStr(s, "=");
                if (eq < 1)
                {
                    continue;
                }
                string key = trimallandLcase(Strings.Left(s, eq - 1));
                string v = Strings.Trim(Strings.Mid(s, eq + 1));
                // r is the index of the last register added, so register keys apply to the nearest
                // [register] header above them and need one to exist.
                int r = register.Count - 1;
                Control c;
                // Each line in a sequence section goes whole to the matching program list and
                // skips the element switch below. AddBasic and the others receive the lowercased
                // key and the raw value.
                switch (section)
                {
                    case "basic": program.AddBasic(key, v); continue;
                    case "program": program.AddProgram(key, v); continue;
                    case "exprogram": program.AddExProgram(key, v); continue;
                    case "load": program.AddLoad(key, v); continue;
                    case "exload": program.AddExLoad(key, v); continue;
                    case "open": program.AddOpen(key, v); continue;
                    case "savetext": program.AddSaveText(key, v); continue;
                    case "exsavetext": program.AddExSaveText(key, v); continue;
                    case "saveiact": program.AddSaveIact(key, v); continue;
                    case "exsaveiact": program.AddExSaveIact(key, v); continue;
                    case "exread": program.AddExRead(key, v); continue;
                    case "exwrite": program.AddExWrite(key, v); continue;
                }
                // Keys are matched as "section.key"; an unknown key in any section other than
                // button is ignored.
                switch (section + "." + key)
                {
                    case "product.name": lbname.Text = v; break;
                    case "product.pages":
                        // The leading comma gives the split an empty first entry: "Main,Advanced"
                        // becomes {"", "Main", "Advanced"}, with length 3, which is passed to
                        // TabUser.setup.
                        string[] tabname = Strings.Split("," + v, ",");
                        TabUser.setup(tabname, tabname.Length);
                        break;
                    case "product.itemsize": TabUser.SetItemSize(Mcalculator.topoint(v)); break;
                    case "product.protectaddr": protectAddr = Mfunction.HexToByte(v); break;
                    case "product.protectvalue": protectValue = Mfunction.HexToByte(v); break;
                    case "product.i2caddress": Addresscontrol.addvalue(v); break;
                    case "product.i2cdefault": Addresscontrol.SetDefault(v); break;

                    case "register.address": address[r] = Mfunction.HexToByte(v); break;
                    // The default also becomes the current register value, so the controls show it
                    // until a real value replaces it.
                    case "register.default": defaultvalue[r] = Mfunction.HexToByte(v); register[r] = defaultvalue[r]; break;
                    // Val is followed by Math.Round, so "3" gives 3 and "2.6" gives 3. Every level
                    // key is converted the same way.
                    case "register.level": Level[r] = (byte)Math.Round(Conversion.Val(v)); break;
                    case "register.mark": mark[r] = Mfunction.HexToByte(v); break;
                    // Enum.Parse ignores case here. A name that is not a BitType member throws
                    // ArgumentException, which propagates out of inifile and the load handler.
                    case "register.rwtype": rwType[r] = (byte)(globalfunction.BitType)Enum.Parse(typeof(globalfunction.BitType), v, true); break;

                    case "group.page": addtopage(v, groupbo[number_groupbox].group); break;
                    case "group.text": groupbo[number_groupbox].addtext(v); break;
                    case "group.location": groupbo[number_groupbox].addlocate(v); break;
                    case "group.size": groupbo[number_groupbox].addsize(v); break;
                    case "group.level": groupbo[number_groupbox].level = (byte)Math.Round(Conversion.Val(v)); break;

                    case "checkbox.page": addtopage(v, checkbo[number_checkbox].check); break;
                    case "checkbox.text": checkbo[number_checkbox].check.Text = v; break;
                    // Stores the list index of the register with that address, not the address
                    // itself. IndexOf returns -1 when no [register] with that address appears
                    // earlier in the file, so registers must be declared before the controls that
                    // name them.
                    case "checkbox.register": checkbo[number_checkbox].register = address.IndexOf(Mfunction.HexToByte(v)); break;
                    case "checkbox.mark": checkbo[number_checkbox].mark = Mfunction.HexToByte(v); break;
                    case "checkbox.location": checkbo[number_checkbox].check.Location = Mcalculator.topoint(v); break;
                    case "checkbox.size": checkbo[number_checkbox].addsize(v); break;
                    case "checkbox.level": checkbo[number_checkbox].level = (byte)Math.Round(Conversion.Val(v)); break;

                    case "combo.page": addtopage(v, combobo[number_combobox].combo); break;
                    case "combo.bits": combobo[number_combobox].bits = BIT_CLASS.String2Bits(v); break;
                    case "combo.items": combobo[number_combobox].addvalue(v); break;
                    case "combo.location": combobo[number_combobox].combo.Location = Mcalculator.topoint(v); break;
                    case "combo.size": combobo[number_combobox].addsize(v); break;
                    case "combo.level": combobo[number_combobox].level = (byte)Math.Round(Conversion.Val(v)); break;

                    case "textbox.page": addtopage(v, textbo[number_textbox].textbo); break;
                    case "textbox.bits": textbo[number_textbox].bits = BIT_CLASS.String2Bits(v); break;
                    case "textbox.items": textbo[number_textbox].addarr(v); break;
                    case "textbox.location": textbo[number_textbox].textbo.Location = Mcalculator.topoint(v); break;
                    case "textbox.size": textbo[number_textbox].textbo.Size = (Size)Mcalculator.topoint(v); break;
                    case "textbox.level": textbo[number_textbox].level = (byte)Math.Round(Conversion.Val(v)); break;

                    // A bit button's text box and button both go onto the same page.
                    case "bitbutton.page": addtopage(v, Buttontext[number_buttontext].textbo); addtopage(v, Buttontext[number_buttontext].butto); break;
                    case "bitbutton.name": Buttontext[number_buttontext].addname(v); Buttontext[number_buttontext].butto.Text = v; break;
                    case "bitbutton.register": Buttontext[number_buttontext].register = address.IndexOf(Mfunction.HexToByte(v)); break;
                    case "bitbutton.mark": Buttontext[number_buttontext].mark = Mfunction.HexToByte(v); break;
                    case "bitbutton.origin": Buttontext[number_buttontext].addnewlocate(v); break;
                    case "bitbutton.button": Buttontext[number_buttontext].locatebutton(v); break;
                    case "bitbutton.buttonsize": Buttontext[number_buttontext].sizebutton(v); break;
                    case "bitbutton.text": Buttontext[number_buttontext].locatetext(v); break;
                    case "bitbutton.textsize": Buttontext[number_buttontext].sizetextbox(v); break;
                    case "bitbutton.enable": Buttontext[number_buttontext].visiblebutton(v); break;
                    case "bitbutton.level": Buttontext[number_buttontext].level = (byte)Math.Round(Conversion.Val(v)); break;
                    case "bitbutton.levelenable": Buttontext[number_buttontext].levelEnable = (byte)Math.Round(Conversion.Val(v)); break;
                    // Conversions.ToBoolean accepts "True" or "False" in any case, as well as
                    // numeric text, where any nonzero number is true.
                    case "bitbutton.readonly": Buttontext[number_buttontext].isReadOnly = Conversions.ToBoolean(v); break;

                    case "label.page": addtopage(v, ListLabel[ListLabel.Count - 1].lab); break;
                    case "label.text": ListLabel[ListLabel.Count - 1].lab.Text = v; break;
                    case "label.location": ListLabel[ListLabel.Count - 1].lab.Location = Mcalculator.topoint(v); break;
                    // c is declared as Control so it can be passed by ref.
                    case "label.fontname": c = ListLabel[ListLabel.Count - 1].lab; SetFontName(ref c, v); break;
                    case "label.fontsize": c = ListLabel[ListLabel.Count - 1].lab; SetFontSize(ref c, v); break;
                    case "label.fontstyle": c = ListLabel[ListLabel.Count - 1].lab; SetFontStyle(ref c, v); break;
                    case "label.level": ListLabel[ListLabel.Count - 1].level = (byte)Math.Round(Conversion.Val(v)); break;

                    case "caltext.page": addtopage(v, cTexts[cTexts.Count - 1].textbo); break;
                    case "caltext.name": cTexts[cTexts.Count - 1].name = v; break;
                    case "caltext.expr": cTexts[cTexts.Count - 1].expr = v; break;
                    case "caltext.location": cTexts[cTexts.Count - 1].textbo.Location = Mcalculator.topoint(v); break;
                    case "caltext.size": cTexts[cTexts.Count - 1].textbo.Size = (Size)Mcalculator.topoint(v); break;

                    case "varlabel.page": addtopage(v, varLabels[varLabels.Count - 1].lb); break;
                    case "varlabel.name": varLabels[varLabels.Count - 1].name = v; break;
                    case "varlabel.bits": varLabels[varLabels.Count - 1].bits = BIT_CLASS.String2Bits(v); break;
                    case "varlabel.items": varLabels[varLabels.Count - 1].addarr(v); break;
                    case "varlabel.location": varLabels[varLabels.Count - 1].lb.Location = Mcalculator.topoint(v); break;
                    case "varlabel.level": varLabels[varLabels.Count - 1].level = (byte)Math.Round(Conversion.Val(v)); break;

                    case "input.name": inTexts[inTexts.Count - 1].name = v; break;
                    case "input.value": inTexts[inTexts.Count - 1].value = v; break;
                    case "input.unit": inTexts[inTexts.Count - 1].unit = v; break;
                    case "input.caption": inTexts[inTexts.Count - 1].caption = v; break;

                    case "param.name": @params[@params.Count - 1].name = v; break;
                    case "param.value": @params[@params.Count - 1].value = v; break;

                    case "button.page": addtopage(v, buttons[buttons.Count - 1].butto); break;
                    case "button.name": buttons[buttons.Count - 1].name = v; buttons[buttons.Count - 1].butto.Text = v; break;
                    case "button.location": buttons[buttons.Count - 1].butto.Location = Mcalculator.topoint(v); break;
                    case "button.size": buttons[buttons.Count - 1].butto.Size = (Size)Mcalculator.topoint(v); break;
                    // Inside [button], any key other than page, name, location and size becomes an
                    // execution step, and each such line is passed to execs.AddNew as it is read.
                    default:
                        if (section == "button")
                        {
                            buttons[buttons.Count - 1].execs.AddNew(key, v);
                        }
                        break;
                }
            }
            // Saved inputs come back before the variables take their values.
            openSetting();
            // Params are added first, then inputs. Both are converted with Val, so a value without
            // a leading number becomes 0.
            foreach (param p in @params)
            {
                Varies.Add(p.name, Conversion.Val(p.value));
            }
            foreach (inputText it in inTexts)
            {
                Varies.Add(it.name, Conversion.Val(it.value));
            }
            // upall is assigned as a delegate, not called, so whatever invokes operation refreshes
            // every control.
            foreach (Varial va in Varies.Item)
            {
                va.operation = upall;
            }
            // First refresh after loading, which shows the default register values and the initial
            // variable values.
            upall();
        }

        /// <summary>
        /// Shows FRMACT.register in every control built by inifile.
        /// </summary>
        public void upall()
        {
            // Register-backed controls are refreshed first. The counters are last indices, as in
            // UpdateLevel, so the loops use <=.
            for (int i = 0; i <= number_checkbox; i++)
            {
                checkbo[i].tab_to_check();
            }
            for (int i = 0; i <= number_combobox; i++)
            {
                combobo[i].tab_to_combo();
            }
            for (int i = 0; i <= number_buttontext; i++)
            {
                Buttontext[i].tab_to_text();
            }
            for (int i = 0; i <= number_textbox; i++)
            {
                textbo[i].tab_to_text();
            }
            foreach (varLabel vl in varLabels)
            {
                vl.tab_to_text();
            }
            // Calculated texts are updated last, after all the register-backed controls.
            foreach (CalText ct in cTexts)
            {
                ct.update();
            }
        }

        /// <summary>
        /// The toolbar buttons in the order of their images in ImageList1: each has its normal
        /// image at 2 * i and its hover image right after it.
        /// </summary>
        private Button[] toolbar()
        {
            return new Button[] { Btread, Btwrite, Bthelp, btabout, btnLoad, btnSave, btnOpen, btnProgram };
        }

        private void Bt_MouseHover(object sender, EventArgs e)
        {
            // Array.IndexOf compares by reference against a newly built array each time. Buttons
            // outside toolbar(), such as btnUnlock, Btwrite1 and btResistor, get -1 and are
            // skipped. btnSave is at position 5, so hovering shows image 11.
            int i = Array.IndexOf(toolbar(), sender);
            if (i >= 0)
            {
                ((Button)sender).BackgroundImage = ImageList1.Images[2 * i + 1];
            }
        }

        /// <summary>
        /// Leaving restores the even image, so btnSave goes back to image 10.
        /// </summary>
        private void Bt_MouseLeave(object sender, EventArgs e)
        {
            int i = Array.IndexOf(toolbar(), sender);
            if (i >= 0)
            {
                ((Button)sender).BackgroundImage = ImageList1.Images[2 * i];
            }
        }

        // The level of the dongle's ID pin, sent again on every connect.
        private bool idLevel;

        /// <summary>
        /// Stores the level so that USB_ChangeStatus can resend it after a reconnect, then sends it
        /// now. Mfunction.USBDEVICE must already be set.
        /// </summary>
        public void IDSET(bool v)
        {
            idLevel = v;
            IDOUT();
        }

        public void IDOUT()
        {
            // Only the third byte varies: 1 when idLevel is true, otherwise 0.
            Mfunction.USBDEVICE.WriteToBulk(new byte[3] { 0x23, 0x01, (byte)(idLevel ? 1 : 0) });
        }

        /// <summary>
        /// Sets the register whose address matches; the caller refreshes the screen.
        /// </summary>
        public void UpdateByte(byte addr, byte value)
        {
            // Finds the first register with this address. An unknown address changes nothing, and
            // when addresses are duplicated only the first is updated.
            int i = address.IndexOf(addr);
            if (i >= 0)
            {
                register[i] = value;
            }
        }

        /// <summary>
        /// 1 when bit number bit of register[registerIndex] is set, else 0.
        /// </summary>
        public int register_value_datagrid(byte bit, int registerIndex)
        {
            // Shifts the chosen bit down and masks it: register value 0xA4 with bit 2 gives 1, and
            // with bit 3 gives 0. registerIndex is a list index, as stored by checkbox.register,
            // not an address.
            return (register[registerIndex] >> bit) & 1;
        }

        private void btResistor_Click(object sender, EventArgs e)
        {
            // ShowDialog opens the settings form modally and returns only when it closes.
            My.MyProject.Forms.frmSetting.ShowDialog();
        }

        public bool isProtect()
        {
            // protectEnable counts only while protectAddr and protectValue are both non-negative;
            // otherwise the result is false.
            return protectAddr>=0 & protectValue>=0 ? protectEnable : false;
        }

    }
}

#pragma warning restore 1591
