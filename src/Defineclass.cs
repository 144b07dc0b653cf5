/*
 * Runs scripted steps against the FRMACT form, and loads and saves a named set of address/value
 * bytes as XML. ExecProgram keeps one ExecItems list per action, filled through the matching Add*
 * method and run by the matching *_run method. Exec walks a list in order and hands each step to
 * ExecItem, which picks the action by the step's name. BasicItem holds named sub-lists that any
 * step named "execitem" can run. Register and Product hold the bytes, track a Dirty flag, and turn
 * themselves into XML text and back.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using static WindowsApplication1.Mfunction;
namespace WindowsApplication1
{
    /// <summary>
    /// Each ExecItems field is a separate step list. The *_run methods discard the bool from Exec,
    /// so callers of these wrappers cannot tell whether a list stopped early.
    /// </summary>
    public class ExecProgram
    {
        /// <summary>
        /// Named sub-lists built by AddBasic. Each entry's Name is already trimmed and lowercased,
        /// which is how the "execitem" step compares against it.
        /// </summary>
        public List<ExecItems> BasicItem = new List<ExecItems>();
        public ExecItems program = new ExecItems();
        public ExecItems exprogram = new ExecItems();
        public ExecItems SaveText = new ExecItems();
        public ExecItems ExSaveText = new ExecItems();
        public ExecItems SaveIact = new ExecItems();
        public ExecItems ExSaveIact = new ExecItems();
        public ExecItems load = new ExecItems();
        public ExecItems exload = new ExecItems();
        public ExecItems exRead = new ExecItems();
        public ExecItems exWrite = new ExecItems();
        public ExecItems open = new ExecItems();
        /// <summary>
        /// A key of "name" (any case, after Trimall) starts a new sub-list named by the lowercased
        /// value. Every other key is added as a step to the most recently started sub-list. For
        /// example ("Name","Init") then ("write","10,20") gives a list "init" with one write step.
        /// Keys that arrive before any "name" are silently dropped.
        /// </summary>
        public void AddBasic(string name,string value)
        {
            if (Strings.LCase(Functions.Trimall(name)) == "name")
            {
                ExecItems item = new ExecItems();
                item.Name = Strings.LCase(Functions.Trimall(value));
                BasicItem.Add(item);
            }
            else
            {
                if (BasicItem.Count>0)
                {
                    BasicItem[BasicItem.Count - 1].AddNew(name, value);
                }
            }
        }
        public void AddExWrite(string name, string value)
        {
            exWrite.AddNew(name, value);
        }
        public void AddExRead(string name, string value)
        {
            exRead.AddNew(name, value);
        }
        public void AddProgram(string name, string value)
        {
            program.AddNew(name, value);
        }
        public void AddExProgram(string name, string value)
        {
            exprogram.AddNew(name, value);
        }
        public void AddSaveText(string name, string value)
        {
            SaveText.AddNew(name, value);
        }
        public void AddExSaveText(string name, string value)
        {
            ExSaveText.AddNew(name, value);
        }
        public void AddSaveIact(string name, string value)
        {
            SaveIact.AddNew(name, value);
        }
        public void AddExSaveIact(string name, string value)
        {
            ExSaveIact.AddNew(name, value);
        }
        public void AddLoad(string name, string value)
        {
            load.AddNew(name, value);
        }
        public void AddExLoad(string name, string value)
        {
            exload.AddNew(name, value);
        }
        public void AddOpen(string name, string value)
        {
            open.AddNew(name, value);
        }
        public void ExRead_run()
        {
            Exec(exRead);
        }
        public void ExWrite_run()
        {
            Exec(exWrite);
        }
        public void Program_run()
        {
            Exec(program);
        }
        public void ExProgram_run()
        {
            Exec(exprogram);
        }
        public void SaveText_run()
        {
            Exec(SaveText);
        }
        public void ExSaveText_run()
        {
            Exec(ExSaveText);
        }
        public void SaveIact_run()
        {
            Exec(SaveIact);
        }
        public void ExSaveIact_run()
        {
            Exec(ExSaveIact);
        }
        public void Load_run()
        {
            Exec(load);
        }
        public void ExLoad_run()
        {
            Exec(exload);
        }
        public void Open_run()
        {
            Exec(open);
        }
        /// <summary>
        /// Runs the steps in order and stops at the first one that returns false, returning false
        /// itself. An empty list returns true. count is Count-1, so the loop covers indexes 0
        /// through Count-1.
        /// </summary>
        public bool Exec(ExecItems value)
        {
            int i, count;
            count = value.items.Count-1;
            for (i = 0; i <= count; i++)
            {
                if (!ExecItem(value.items[i]))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Picks the action by the step's exact Name. Any name not listed falls out of the switch
        /// and returns true, so unknown steps are skipped rather than stopping the list. Of all the
        /// steps here, only "message" and "openfile" can return false.
        /// </summary>
        private bool  ExecItem(ExecItem item)
        {
            switch (item.Name)
            {
                case "write":
                    {
                        string[] fields = item.Value.Split(',');
                        List<BRegister> list = new List<BRegister>();
                        int i, count;
                        // The value is flat address,value pairs. For example "10,20,11,21" has
                        // length 4, so count is 1 and two registers are written. A field left
                        // over at an odd length is dropped.
                        count =(int) Math.Floor((double)fields.Length / 2 - 1);
                        for (i = 0; i <= count; i++)
                        {
                            list.Add(new BRegister()
                            {
                                Address = Mfunction.HexToByte(fields[2 * i]),
                                Value = Mfunction.HexToByte(fields[2 * i + 1])
                            });
                        }
                        WindowsApplication1.My.MyProject.Forms.FRMACT.write(list);
                        break;
                    }
                // Every comma-separated field becomes one byte, in order. An empty value still
                // gives one field, which is passed to HexToByte.
                case "readregs":
                    {
                        string[] fields = item.Value.Split(',');
                        List<byte> list = new List<byte>();
                        int i, count;
                        count = fields.Length - 1;
                        for (i = 0; i <= count; i++)
                        {
                            list.Add(Mfunction.HexToByte(fields[i]));
                        }
                        WindowsApplication1.My.MyProject.Forms.FRMACT.readbackbytes(list.ToArray());
                        break;
                    }
                // Uses the same parsing as readregs, but the byte array is handed to Writebytes
                // instead of readbackbytes.
                case "writeregs":
                    {
                        string[] fields = item.Value.Split(',');
                        List<byte> list = new List<byte>();
                        int i, count;
                        count = fields.Length - 1;
                        for (i = 0; i <= count; i++)
                        {
                            list.Add(Mfunction.HexToByte(fields[i]));
                        }
                        WindowsApplication1.My.MyProject.Forms.FRMACT.Writebytes(list.ToArray());
                        break;
                    }
                // Fields are address,mark pairs, counted the same way as in write, so a trailing
                // odd field is ignored.
                case "readmarks":
                    {
                        string[] fields = item.Value.Split(',');
                        List<BRegister> list = new List<BRegister>();
                        int i, count;
                        count = (int)Math.Floor((double)fields.Length / 2 - 1);
                        for (i = 0; i <= count; i++)
                        {
                            list.Add(new BRegister()
                            {
                                Address = Mfunction.HexToByte(fields[2 * i]),
                                Mark = Mfunction.HexToByte(fields[2 * i + 1])
                            });
                        }
                        WindowsApplication1.My.MyProject.Forms.FRMACT.readmarkbytes(list);
                        break;
                    }
                // Fields are address,value,delay triples; leftover fields past the last full
                // triple are ignored. The delay goes through Val, is multiplied by 10 and taken
                // modulo 256 before rounding. For example "1.5" gives 15, while "30" gives 300 %
                // 256 = 44.
                case "writedelay":
                    {
                        String[] fields = item.Value.Split(',');
                        List<BRegister> list = new List<BRegister>();
                        int i, count;
                        count = (int)Math.Floor((double)fields.Length / 3 - 1);
                        for (i = 0; i <= count; i++)
                        {
                            list.Add(new BRegister()
                            {
                                Address = Mfunction.HexToByte(fields[3 * i]),
                                Value = Mfunction.HexToByte(fields[3 * i + 1]),
                                Mark = (byte)Math.Round(Conversion.Val(fields[3 * i + 2]) * 10 % 256)
                            });
                        }
                        WindowsApplication1.My.MyProject.Forms.FRMACT.WriteDelay(list);
                        break;
                    }
                // Also uses triples, but here the middle field is the mark and the last is the
                // value, the reverse order of writedelay.
                case "writemark":
                    {
                        String[] fields = item.Value.Split(',');
                        List<BRegister> list = new List<BRegister>();
                        int i, count;
                        count = (int)Math.Floor((double)fields.Length / 3 - 1);
                        for (i = 0; i <= count; i++)
                        {
                            list.Add(new BRegister()
                            {
                                Address = Mfunction.HexToByte(fields[3 * i]),
                                Mark = Mfunction.HexToByte(fields[3 * i + 1]),
                                Value = Mfunction.HexToByte(fields[3 * i + 2])
                            });
                        }
                        WindowsApplication1.My.MyProject.Forms.FRMACT.WriteMark(list, false);
                        break;
                    }
                // The first field is an id and the rest are address,value pairs. For
                // "5,10,20,11,21" the length is 5, so count = floor(4/2 - 1) = 1 and two registers
                // are sent with id 5.
                case "writeex":
                    {
                        String[] fields = item.Value.Split(',');
                        List<BRegister> list = new List<BRegister>();
                        byte id;
                        int i, count;
                        id = Mfunction.HexToByte(fields[0]);
                        count = (int)Math.Floor((double)(fields.Length - 1) / 2 - 1);
                        for (i = 0; i <= count; i++)
                        {
                            list.Add(new BRegister()
                            {
                                Address = Mfunction.HexToByte(fields[2 * i + 1]),
                                Value = Mfunction.HexToByte(fields[2 * i + 2])
                            });
                        }
                        WindowsApplication1.My.MyProject.Forms.FRMACT.WriteEx(id, list, false);
                        break;
                    }
                case "writecoding":
                    {
                        WindowsApplication1.My.MyProject.Forms.FRMACT.write();
                        break;
                    }
                case "readback":
                    {
                        WindowsApplication1.My.MyProject.Forms.FRMACT.read();
                        break;
                    }
                // VerifyCoding is always called. A message appears only when the value is "true"
                // and verification passed. A failed verify still returns true, so the list goes
                // on.
                case "codingverify":
                    {
                        bool verified = WindowsApplication1.My.MyProject.Forms.FRMACT.VerifyCoding();
                        if (Strings.LCase(Functions.Trimall(item.Value)) == "true")
                        {
                            if (verified)
                            {
                                MessageBox.Show("Verify successfull!");
                            }
                        }
                        break;
                    }
                case "blankcheck":
                    {
                        WindowsApplication1.My.MyProject.Forms.FRMACT.CheckBlank();
                        break;
                    }
                // Runs every BasicItem whose name matches the trimmed, lowercased value, not just
                // the first. The result of the nested Exec is ignored, so a sub-list that stops
                // early does not stop the outer list.
                case "execitem":
                    {
                        int i, count;
                        count = BasicItem.Count - 1;
                        for (i = 0; i <= count; i++)
                        {
                            if (BasicItem[i].Name == Strings.LCase(Functions.Trimall(item.Value)))
                            {
                                Exec(BasicItem[i]);
                            }
                        }
                        break;
                    }
                // The value is read by Val as milliseconds and rounded. Any exception from Sleep
                // is caught, and the step still succeeds.
                case "delay":
                    {
                        try
                        {
                            System.Threading.Thread.Sleep((int) Math.Round(Conversion.Val(item.Value)));
                        }
                        catch
                        {

                        }
                        break;
                    }
                // Only the exact text "1" after Trimall counts as true; anything else, including
                // an empty value, calls IDSET(false).
                case "id0":
                    {
                        if (Functions.Trimall(item.Value) == "1")
                        {
                            WindowsApplication1.My.MyProject.Forms.FRMACT.IDSET(true);
                        }
                        else
                        {
                            WindowsApplication1.My.MyProject.Forms.FRMACT.IDSET(false);
                        }
                        break;
                    }
                // Behaves the same as id0: it calls the same IDSET with no distinction between the
                // two steps.
                case "id1":
                    {
                        if (Functions.Trimall(item.Value) == "1")
                        {
                            WindowsApplication1.My.MyProject.Forms.FRMACT.IDSET(true);
                        }
                        else
                        {
                            WindowsApplication1.My.MyProject.Forms.FRMACT.IDSET(false);
                        }
                        break;
                    }
                // The steps id2 through id5 are accepted but do nothing, and return true.
                case "id2":
                    {
                        break;
                    }
                case "id3":
                    {
                        break;
                    }
                case "id4":
                    {
                        break;
                    }
                case "id5":
                    {
                        break;
                    }
                case "detecti2c":
                    {
                        WindowsApplication1.My.MyProject.Forms.FRMACT.DetectI2C();
                        break;
                    }
                // The value is "title#text"; without a "#" the whole value is the text and the
                // title is empty. Any parts after a second "#" are ignored. Yes lets the list
                // continue and No stops it.
                case "message":
                    {
                        String[] fields = Strings.Split(item.Value, "#");
                        String title, msg;
                        if (fields.Length > 1)
                        {
                            title = fields[0];
                            msg = fields[1];
                        }
                        else
                        {
                            title = "";
                            msg = fields[0];
                        }

                        if (MessageBox.Show(msg, title, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                                return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                // The value is a comma-separated list of patterns, made into a filter. For example
                // "*.xml,*.iact" gives "Active Data Files(*.xml;*.iact)|*.xml;*.iact". Cancelling
                // the dialog reaches the break and returns true, so the list goes on.
                case "openfile":
                    {
                        OpenFileDialog file = new OpenFileDialog();
                        file.Title = "Open Active Data Files";
                        file.Filter = "Active Data Files(" + Strings.Replace(item.Value, ",", ";") + ")|" + Strings.Replace(item.Value, ",", ";");
                        if (file.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The extension check is case-sensitive, so ".IACT" takes the Product
                            // path below. For ".iact" the list continues only if OpenIact returns
                            // true.
                            if (System.IO.Path.GetExtension(file.FileName) == ".iact")
                            {
                                return WindowsApplication1.My.MyProject.Forms.FRMACT.OpenIact(file.FileName);
                            }

                            // Otherwise the file is read as Product XML. A name that differs from
                            // the form's label asks before going on. Each register is then pushed
                            // with UpdateByte, and upall runs once after all of them.
                            Product product = new Product();
                            if (product.Open(file.FileName))
                            {
                                if (!Functions.CompareText(product.Name, WindowsApplication1.My.MyProject.Forms.FRMACT.lbname.Text))
                                {
                                    if (MessageBox.Show("The file is base on " + product.Name + ". Do you want to continue?", "", MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                                    {
                                        return false;
                                    }
                                }
                                int i, count;
                                count = product.registers.Count - 1;
                                for (i = 0; i <= count; i++)
                                {
                                    WindowsApplication1.My.MyProject.Forms.FRMACT.UpdateByte(product.registers[i].Address, product.registers[i].Value);
                                }
                                WindowsApplication1.My.MyProject.Forms.FRMACT.upall();
                                return true;
                            }
                            else
                            {
                                // An unreadable file lets the user choose. OK continues the list,
                                // and no bytes are changed.
                                if (MessageBox.Show("File is invalid! Do you want to continue?", "Format Invalid", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        break;
                    }
                case "opencoding":
                    {
                        WindowsApplication1.My.MyProject.Forms.FRMACT.openCoding();
                        break;
                    }
            }
            return true;
        }
        
    }
    /// <summary>
    /// An address/value byte pair. Dirty is set only when a setter actually changes a value, and
    /// nothing in this class clears it. Because both fields start at 0, new Register() stays clean,
    /// while new Register(0x10, 0) is dirty.
    /// </summary>
    public class Register
    {
        private byte _Address;
        private byte _Value;
        private bool _Dirty;
        public bool Dirty 
        {
            get => _Dirty;
            set => _Dirty = value;
        }
        public byte Address
        {
            get => _Address;
            set
            {
                if (value != _Address)
                {
                    Dirty = true;
                    _Address = value;
                }
            }
        }
        public byte Value
        {
            get => _Value;
            set
            {
                if (value != _Value)
                {
                    Dirty = true;
                    _Value = value;
                }
            }
        }
        /// <summary>
        /// Looks for a child Register element under the given node. If it finds none, it returns
        /// with nothing changed.
        /// </summary>
        public void Addnode(XmlNode node)
        {
            node = node.SelectSingleNode("./Register");
            if (node == null) { return; }
            AddnodeInList(node);
        }
        /// <summary>
        /// A missing Address or Value child keeps the current value. The values go through the
        /// setters, so a changed byte marks the register dirty.
        /// </summary>
        public void AddnodeInList(XmlNode node)
        {
            XmlNode subnode;
            subnode = node.SelectSingleNode("./Address");
            if (subnode != null)
            {
                Address = Mfunction.HexToByte(subnode.InnerText);
            }
            subnode = node.SelectSingleNode("./Value");
            if (subnode != null)
            {
                Value = Mfunction.HexToByte(subnode.InnerText);
            }
        }
        /// <summary>
        /// Appends one line to DesText, for example address 10 and value 255 give
        /// "&lt;Register&gt;&lt;Address&gt;0x0A&lt;/Address&gt;&lt;Value&gt;0xFF&lt;/Value&gt;&lt;/Register&gt;".
        /// It reads the backing fields directly, so Dirty is untouched.
        /// </summary>
        public void SaveText(ref string DesText)
        {
            DesText = DesText + "<Register>";
            DesText = DesText + "<Address>0x" + _Address.ToString("X2") + "</Address>";
            DesText = DesText + "<Value>0x" + _Value.ToString("X2") + "</Value>";
            DesText = DesText + "</Register>\r\n";
        }
        public Register(byte addr=0,byte val=0)
        {
            Address = addr;
            Value = val;
        }
    }
    /// <summary>
    /// A register pair with a third byte whose meaning the step gives: the bits to take or
    /// change, or a delay.
    /// </summary>
    public class BRegister : Register
    {
        public byte Mark;
    }
    /// <summary>
    /// A named list of registers that is saved as one Product XML element and read back from it.
    /// </summary>
    public class Product
    {
        private string _Name;
        private List<Register> _registers;
        private bool _Dirty;
        public Product()
        {
            _registers = new List<Register>();
        }
        public bool Dirty
        {
            get => _Dirty;
            set => _Dirty = value;
        }
        /// <summary>
        /// The setter treats null and "" as equal, so switching between them does not mark the
        /// product dirty.
        /// </summary>
        public string Name
        {
            get => _Name;
            set
            {
                if ((value ?? "") != (_Name ?? ""))
                {
                    Dirty = true;
                    _Name = value;
                }
            }
        }
        /// <summary>
        /// Assigning the list always marks the product dirty, even when the same list is assigned
        /// again.
        /// </summary>
        public List<Register> registers
        {
            get => _registers;
            set
            {
                Dirty = true;
                _registers = value;
            }
        }
        public void Addnode(XmlNode node)
        {
            node = node.SelectSingleNode("./Product");
            if (node == null) { return; }
            AddnodeInList(node);
        }
        /// <summary>
        /// Registers are appended to the current list rather than replacing it. LoadDoc resets the
        /// list first, but a direct call adds to whatever is already there. A missing Name element
        /// keeps the previous name.
        /// </summary>
        public void AddnodeInList(XmlNode node)
        {
            XmlNode subnode;
            subnode = node.SelectSingleNode("./Name");
            if (subnode != null)
            {
                Name = subnode.InnerText;
            }
            XmlNodeList nodelist;
            nodelist = node.SelectNodes("./Register");
            foreach (XmlNode item in nodelist)
            {
                subnode = item;
                Register target = new Register();
                target.AddnodeInList(subnode);
                registers.Add(target);
            }
        }
        /// <summary>
        /// Only the name is escaped with SecurityElement.Escape. Register bytes are written as hex
        /// digits and need no escaping. Registers are written in list order.
        /// </summary>
        public void SaveText(ref string DesText)
        {
            int i, count;
            DesText = DesText + "<Product>\r\n";
                DesText = DesText + "<Name>" + System.Security.SecurityElement.Escape(_Name) + "</Name>\r\n";
            count = _registers.Count - 1;
            for (i = 0; i <= count; i++)
            {
                _registers[i].SaveText(ref DesText);
            }
            DesText = DesText + "</Product>";
        }
        /// <summary>
        /// Prefixes the Product XML with the header from Mfunction.XMLHeader and a line break.
        /// </summary>
        public string GetClearText()
        {
            string temp = Mfunction.XMLHeader() + "\r\n";
            SaveText(ref temp);
            return temp;
        }
        /// <summary>
        /// CreateText creates the file or overwrites an existing one with the full text.
        /// </summary>
        public void Save(string path)
        {
            var writer= System.IO.File.CreateText(path);
            writer.Write(GetClearText());
            writer.Close();
        }
        /// <summary>
        /// The register list is reset before the search, which also sets Dirty. This means a
        /// document with no Product element still leaves the list empty. Only the first Product
        /// element anywhere in the document is read, because the loop returns on its first pass.
        /// </summary>
        private bool LoadDoc(XmlDocument doc)
        {
            XmlNodeList nodelist;
            registers = new List<Register>();
            nodelist = doc.GetElementsByTagName("Product");
            if (nodelist != null)
            {
                foreach (XmlNode item in nodelist)
                {
                    AddnodeInList(item);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// XmlResolver is set to null so the parser fetches no external resources. Any parse error
        /// is caught and reported as false, with nothing loaded.
        /// </summary>
        private bool LoadText(string xmlText)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(xmlText);
                return LoadDoc(xmldoc);
            }
            catch(Exception)
            {
                
            }
            return false;
        }
        /// <summary>
        /// A missing path returns false at once, without touching the current data. Otherwise the
        /// whole file is read as text and parsed.
        /// </summary>
        public bool Open(string path)
        {
            if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(path))
            {
                string overall="";
                var reader = System.IO.File.OpenText(path);
                overall = reader.ReadToEnd();
                reader.Close();
                return LoadText(overall);
            }
            return false;
        }
        /// <summary>
        /// AddExtension adds ".xml" when the user types a name without one. Cancelling saves
        /// nothing.
        /// </summary>
        public void SaveDialog()
        {
            SaveFileDialog saveFileDialog=new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.Filter = "XML file (*.xml)|*.xml";
            if (saveFileDialog.ShowDialog()==System.Windows.Forms.DialogResult.OK)
            {
                Save(saveFileDialog.FileName);
            }
        }
        /// <summary>
        /// The bool from Open is discarded, so a file that fails to parse gives no message here.
        /// </summary>
        public void OpenDialog()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XML file (*.xml)|*.xml";
            openFileDialog.AddExtension = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Open(openFileDialog.FileName);
            }
        }
    }
}
