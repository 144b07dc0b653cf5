/*
 * Wraps WinForms controls (check box, combo box, group box, label, text box) so each can show and
 * edit bits of the shared byte array FRMACT.register. User changes on a check box or combo box
 * write into that array and then call FRMACT.upall. The tab_to_* methods go the other way: they
 * copy register contents into the controls while a working flag stops the resulting change events
 * from writing back. Sbit names one bit by register index and bit position, and Sbits treats an
 * ordered list of them as one binary number, used as a combo index or a text box array index.
 * Sizes and locations come from "x,y" strings parsed by each class's topoint, and SetLevel shows a
 * control only when its level does not exceed the given level.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Check box bound to the bits selected by mark within one byte of FRMACT.register.
    /// </summary>
    public class Ccheckbox
    {

        public CheckBox check;

        public string name; // 表示用名前

        public int register; // アドレス番地

        /// <summary>
        /// Bit mask within the addressed register byte; the box reads as checked when any of these
        /// bits is set, e.g. mark 4 follows bit 2 only.
        /// </summary>
        public byte mark; // 値ゼロ探査

        /// <summary>
        /// True while code is setting Checked itself, so check_change ignores that event.
        /// </summary>
        private bool working; // 応答不要

        public byte level;


        /// <summary>
        /// Shows the box only when its own level is at most lev; level 3 is hidden for lev 2 and
        /// shown for lev 3.
        /// </summary>
        public void SetLevel(byte lev)
        {
            this.check.Visible = Conversions.ToBoolean(Interaction.IIf(this.level > lev, false, true));
        }
                 
        public Ccheckbox() // 初期化
        {
            working = false;
            check = new CheckBox();
            check.CheckedChanged += new EventHandler(this.check_change);
            check.BackColor = System.Drawing.Color.Transparent;
            check.CheckAlign = ContentAlignment.MiddleCenter;

        }

        /// <summary>
        /// User toggle: checking ORs mark into the register, and unchecking ANDs it with the
        /// complement of mark, so other bits in the same byte keep their values; upall is then
        /// called.
        /// </summary>
        private void check_change(object sender, System.EventArgs e)
        {
            if ((!working))
            {
                if (check.Checked)
                    My.MyProject.Forms.FRMACT.register[register] |= mark;
                else
                {
                    // Example: mark 5 gives 250, which clears bits 0 and 2.
                    byte tmp = (byte)(255 ^ mark);
                    My.MyProject.Forms.FRMACT.register[register] &= tmp;
                }
                My.MyProject.Forms.FRMACT.upall();
            }

        } // 結果を各部に展開

        /// <summary>
        /// Refreshes the box from the register; any exception from the lookup is swallowed and the
        /// box keeps its previous state.
        /// </summary>
        public void tab_to_check()
        {
            {
                try
                {

                    // Set before Checked changes so the CheckedChanged handler does not write the
                    // value back.
                    working = true;

                    byte tmp = (byte)(mark & My.MyProject.Forms.FRMACT.register[register]);
                    if ((tmp == 0))
                        check.Checked = false;
                    else
                        check.Checked = true;

                    working = false;
                }
                catch (System.Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }



            }

        } // チェックボックスにタブ上のデータを展開

        /// <summary>
        /// Same refresh without the try, done only when rIndex is this box's register, so callers
        /// can pass the index of the register that changed.
        /// </summary>
        public void tab_to_check(int rIndex)
        {
            if (rIndex != register)
                return;

            working = true;

            byte tmp = (byte)(mark & My.MyProject.Forms.FRMACT.register[register]);
            if ((tmp == 0))
                check.Checked = false;
            else
                check.Checked = true;

            working = false;
        } // チェックボックスにタブ上のデータを展開

        /// <summary>
        /// s is a "width,height" string; topoint is called twice, parsing it once per dimension.
        /// </summary>
        public void addsize(string s)
        {

            check.Size = new System.Drawing.Size(topoint(s).X, topoint(s).Y);

        } // システム上、大きさ

        /// <summary>
        /// Parses "a,b" into a Point: scans for the first comma (1-based position i1), then Val
        /// reads the leading number on each side. "120,30" gives i1=4, then "120" and "30", so
        /// (120,30). Without a comma i1 ends at length+1, Mid gets length -1 and throws, and the
        /// catch leaves (0,0).
        /// </summary>
        private Point topoint(string s)
        {
            Point poi = new Point();

            int lengt = Strings.Len(s);
            int i1 = 1;
            while (true)
            {
                if (i1 <= lengt)
                {
                    if (Operators.CompareString(Strings.Mid(s, i1, 1), ",", false) != 0)
                    {
                        ++i1;
                        continue;
                    }

                    break;
                }

                break;
            }

            try
            {
                poi = new Point(((int)Math.Round(Conversion.Val(Strings.Mid(s, 1, (i1 - 1))))),((int)Math.Round(Conversion.Val(Strings.Mid(s, checked(i1 + 1), (lengt - i1))))));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            return poi;
        }


    }    // チェックボックス装置物体

    /// <summary>
    /// Drop-down list whose selected index is stored as a binary number across the bits listed in
    /// bits.
    /// </summary>
    public class Ccombo
    {

        public ComboBox combo;

        public string name; // 表示用名前

        public DataGridView data; // 装置位置

        public Sbits bits; // アドレス番地

        public int col; //列

        public int row; //行

        /// <summary>
        /// Set by tab_to_combo so combo_selected ignores index changes made by code.
        /// </summary>
        public bool working; // 応答不要
        public byte level;

     
        public void SetLevel(byte lev)
        {
            this.combo.Visible = Conversions.ToBoolean(Interaction.IIf(this.level > lev, false, true));
        }
               
        public Ccombo()
        {
            bits = new Sbits();
            working = false;
            combo = new ComboBox();
            combo.SelectedIndexChanged += new EventHandler(this.combo_selected);
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.DrawMode = DrawMode.OwnerDrawFixed;
            combo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_drawitem);
        }

        /// <summary>
        /// User selection: writes SelectedIndex into the register bits through Setbitarr, then
        /// calls upall.
        /// </summary>
        private void combo_selected(object sender, EventArgs e)
        {
            if ((!working))
            {

                bits.Setbitarr(combo.SelectedIndex);
                My.MyProject.Forms.FRMACT.upall();
            }

        }//コンボが選択されたとき

        /// <summary>
        /// Adds each comma-separated entry that Trimall does not reduce to an empty string, keeping
        /// the entry's own spacing; item positions count only kept entries, and these positions are
        /// the values stored in bits.
        /// </summary>
        public void addvalue(string value)
        {
            string[] arr = Strings.Split(value, (","));
            try
            {
                int i = 0;
                while (i != arr.Length)
                {
                    if ((Operators.CompareString(Functions.Trimall(arr[i]), "", false) != 0))
                        combo.Items.Add(arr[i]);
                    i = checked(i + 1);
                }
            }
            catch (Exception ex)
            {

                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

        }

        /// <summary>
        /// Owner-draw handler: highlighted rows in the open list get a light blue fill with a blue
        /// border 1 px inside their bounds, while the edit area and other rows are filled white;
        /// text is centered.
        /// </summary>
        private void combo_drawitem(object sender, DrawItemEventArgs e)
        {
            var g = e.Graphics;

            bool selected = (e.State & DrawItemState.Selected) != 0;
            bool edit = (e.State & DrawItemState.ComboBoxEdit) != 0; // Drawing from ComboBox as textbox
            var inner = e.Bounds;
            inner.Inflate(-1, -1); // Make it 1 px smaller in each direction

            if (selected && !edit)
            {
                g.FillRectangle(Brushes.LightBlue, inner);
                g.DrawRectangle(Pens.Blue, inner);
            }
            else
                g.FillRectangle(Brushes.White, e.Bounds);


            string s;
            try
            {
                // e.Index is -1 when there is no item to draw; the indexer then throws and an
                // empty string is drawn.
                s = combo.Items[e.Index].ToString();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                s = "";
                ProjectData.ClearProjectError();
            }

            using var centeredStyle = new StringFormat();
            centeredStyle.Alignment = StringAlignment.Center;

            g.DrawString(s, combo.Font, Brushes.Black, e.Bounds, centeredStyle);
        }

        public void addsize(string s)
        {
            var poi = topoint(s);
            combo.Size = new Size(poi.X, poi.Y);
        } // システム上、大きさ

        /// <summary>
        /// Shows the register value as the selected item; the value from bits must be below
        /// Items.Count, otherwise the SelectedIndex setter throws.
        /// </summary>
        public void tab_to_combo()
        {
            working = true;
            combo.SelectedIndex = bits.GetBitsvalue();
            working = false;
        }//文字にタブ上の値加入

        /// <summary>
        /// Skips the refresh when none of the bits lies in register Rindex.
        /// </summary>
        public void tab_to_combo(int Rindex)
        {
            if ((!bits.InRegister(Rindex)))
                return;
            working = true;
            combo.SelectedIndex = bits.GetBitsvalue();
            working = false;
        }

        private Point topoint(string s)
        {
            Point poi = new Point();
            int lengt = Strings.Len(s);
            int i1 = 1;
            while (true)
            {
                if (i1 <= lengt)
                {
                    if (Operators.CompareString(Strings.Mid(s, i1, 1), ",", false) != 0)
                    {
                        ++i1;
                        continue;
                    }

                    break;
                }

                break;
            }
            try
            {
                poi = new Point(((int)Math.Round(Conversion.Val(Strings.Mid(s, 1, (i1 - 1))))),((int)Math.Round(Conversion.Val(Strings.Mid(s, i1 + 1, (lengt - i1))))));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return poi;
        }
    }       // コンボボックス装置物体

    /// <summary>
    /// Captioned group box placed and sized from "x,y" strings; it holds no register data.
    /// </summary>
    public class Cgroup
    {

        public GroupBox group;

        public string name; // 表示用名前

        public byte level;


        public void SetLevel(byte lev)
        {
            this.group.Visible = Conversions.ToBoolean(Interaction.IIf(this.level > lev, false, true));
        }
               
        public Cgroup()
        {

            group = new GroupBox();
            group.BackColor = System.Drawing.Color.Transparent;
        }

        public void addtext(string text)
        {
            group.Text = text;
            group.BackColor = System.Drawing.Color.Transparent;
        }


        public void addsize(string s)
        {
            var poi = topoint(s);
            group.Size = new Size(poi.X, poi.Y);
        } // システム上、大きさ

        public void addlocate(string s)
        {
            var poi = topoint(s);
            group.Location = new Point(poi.X, poi.Y);
        }

        private Point topoint(string s)
        {
            Point poi = new Point();

            int lengt = Strings.Len(s);
            int i1 = 1;
            while (true)
            {
                if (i1 <= lengt)
                {
                    if (Operators.CompareString(Strings.Mid(s, i1, 1), ",", false) != 0)
                    {
                        ++i1;
                        continue;
                    }

                    break;
                }

                break;
            }
            try
            {
                poi = new Point(((int)Math.Round(Conversion.Val(Strings.Mid(s, 1, (i1 - 1))))),((int)Math.Round(Conversion.Val(Strings.Mid(s, i1 + 1, (lengt - i1))))));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            return poi;
        }



    }           // グループボックス装置物体

    /// <summary>
    /// Holds a Label and its level; the constructor does not create lab, so it must be assigned
    /// before SetLevel is called.
    /// </summary>
    public class CLabel
    {

        public Label lab; // 表示用名前

        public byte level;
                

        public void SetLevel(byte lev)
        {
            this.lab.Visible = Conversions.ToBoolean(Interaction.IIf(this.level > lev, false, true));
        }

               

        [DebuggerNonUserCode()]
        public CLabel()
        {

        }


    }             // ラベル装置物体

    /// <summary>
    /// Address of one bit: a register index and a bit position, where bit 0 has the value 1.
    /// </summary>
    public class Sbit
    {

        public int RegisterIndex;

        public int BitIndex;
        public int type = 0;

        public Sbit(int register = 0, int bit = 0)
        {
            this.RegisterIndex = register;
            this.BitIndex = bit;
        }

        /// <summary>
        /// Replaces the caller's reference with a new Sbit holding the same three values, so this
        /// instance is not shared with des.
        /// </summary>
        public void copyto(ref Sbit des)
        {

            des = new Sbit(0, 0);

            des.RegisterIndex = this.RegisterIndex;
            des.BitIndex = this.BitIndex;
            des.type = this.type;
        }

    }

    /// <summary>
    /// Ordered list of bits read and written as one unsigned number, with Items[0] the most
    /// significant bit.
    /// </summary>
    public class Sbits
    {
        public List<Sbit> Items;

        public int Count
        {
            get
            {
                return Items.Count;
            }
        }

        public Sbits() // 初期化
        {

            Items = new List<Sbit>();
        }



        /// <summary>
        /// des gets a new list but the same Sbit objects, so a change to an Sbit through one is
        /// seen through the other.
        /// </summary>
        public void Copyto(ref Sbits des)
        {
            des = new Sbits();
            if (this.Count > 0)
            {
                int i = 0;
                while (i != this.Count)
                {
                    des.Items.Add(Items[i]);
                    i = i + 1;
                }
            }
        }

        /// <summary>
        /// For each item, clears its bit in the register, then adds 2^BitIndex when the matching
        /// bit of value is set; adding after clearing acts as setting the bit. Example: items
        /// (5,3),(5,0) with value 2: item 0 has mask 2, so bit 3 of register 5 is set; item 1 has
        /// mask 1, so bit 0 stays cleared. Bits of value beyond Count are ignored.
        /// </summary>
        public void Setbitarr(int value)
        {
            int i = 0;
            while (i <= Items.Count - 1)
            {
                int mask = checked((int)Math.Round(Math.Pow(2d, (Items.Count - 1 - i))));
                var fm = My.MyProject.Forms.FRMACT;
                fm.register[Items[i].RegisterIndex] = (byte)(fm.register[Items[i].RegisterIndex] & (255L ^ (long)Math.Round(Math.Pow(2d, Items[i].BitIndex))));
                if (((value & mask) != 0))
                    fm.register[Items[i].RegisterIndex] = (byte)(fm.register[Items[i].RegisterIndex] + Math.Round(Math.Pow(2d, Items[i].BitIndex)));
                i = i + 1;
            }
        }

        /// <summary>
        /// Inverse of Setbitarr, shifting in one bit per item. With register 5 = 8 and items
        /// (5,3),(5,0), the bits read are 1 then 0, giving 2. An empty list gives 0.
        /// </summary>
        public int GetBitsvalue()
        {
            int value = 0;
            int i = 0;
            while (i <= Items.Count - 1)
            {
                value = value * 2 + this.GetBitValue(Items[i].RegisterIndex, Items[i].BitIndex);
                i = i + 1;
            }
            return value;
        }

        private byte GetBitValue(int rindex, int bitindex)
        {
            if (((My.MyProject.Forms.FRMACT.register[rindex]) & (long)Math.Round(Math.Pow(2d, bitindex)))!=0)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// True if any listed bit is in register index; the tab_to_* overloads use it to skip
        /// refreshes for other registers.
        /// </summary>
        public bool InRegister(int index)
        {
            int i = 0;
            while (i <= Items.Count - 1)
            {
                if (Items[i].RegisterIndex == index)
                    return true;
                i = i + 1;
            }
            return false;
        }

    }

    /// <summary>
    /// Read-only, borderless, centered text box that shows arr[n], where n is the number held in
    /// bits.
    /// </summary>
    public class Ctextbox
    {

        public string name; // 表示用名前

        public TextBox textbo; // システム上の文字演算子

        public Sbits bits; // アドレス番地

        /// <summary>
        /// Display strings indexed by the bits value; null until addarr keeps an entry.
        /// </summary>
        public string[] arr; // 文字格納

        public int numpost;

        /// <summary>
        /// Index of the last entry in arr; -1 while arr is empty.
        /// </summary>
        public int numarr;
        public byte level;
                

        public void SetLevel(byte lev)
        {
            this.textbo.Visible = Conversions.ToBoolean(Interaction.IIf(this.level > lev, false, true));
        }

        public Ctextbox() // 初期化
        {

            bits = new Sbits();
            textbo = new TextBox();
            textbo.BackColor = System.Drawing.Color.White;
            textbo.TextAlign = HorizontalAlignment.Center;
            textbo.BorderStyle = BorderStyle.None;
            textbo.ReadOnly = true;
            textbo.Visible = true;
            numpost = -1;
            numarr = -1;
        }

        /// <summary>
        /// Appends each comma-separated entry that Trimall does not reduce to empty, growing arr by
        /// one with Utils.CopyArray each time, which keeps earlier entries; repeated calls append
        /// rather than replace.
        /// </summary>
        public void addarr(string value)
        {
            string[] arr = Strings.Split(value, ",");
            try
            {
                int i = 0;
                while (i != arr.Length)
                {
                    if ((Operators.CompareString(Functions.Trimall(arr[i]), "", false) != 0))
                    {
                        this.numarr = checked(this.numarr + 1);
                        this.arr = (string[])Utils.CopyArray(this.arr, new string[checked(this.numarr + 1)]);
                        this.arr[this.numarr] = arr[i];
                    }
                    i = checked(i + 1);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// arr must hold an entry at index GetBitsvalue(); with two bits the value ranges 0 to 3,
        /// so four entries are needed.
        /// </summary>
        public void tab_to_text()
        {
            this.textbo.Text = arr[this.bits.GetBitsvalue()];
        }

        /// <summary>
        /// Refreshes only when one of the bits lies in register RegisterIndex.
        /// </summary>
        public void tab_to_text(int RegisterIndex)
        {
            if ((!bits.InRegister(RegisterIndex)))
                return;
            this.textbo.Text = arr[this.bits.GetBitsvalue()];
        }
    }

}
