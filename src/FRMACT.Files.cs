using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class FRMACT
    {
        /// <summary>
        /// Runs a script button's steps; the screen then shows what they read or wrote.
        /// </summary>
        public void run_exec(ExecItems execs)
        {
            program.Exec(execs);
            upall();
        }

        /// <summary>
        /// Reads an .iact file: the product name on the first line, then one "address,value" line
        /// per register, both in hex, as btnSave_Click writes it. False when the user cancels.
        /// </summary>
        public bool OpenIact(string path)
        {
            string[] lines = System.IO.File.ReadAllLines(path);
            // As for a product XML file, a file made for another product name needs explicit
            // confirmation, and Cancel leaves every register as it was.
            if (!Functions.CompareText(lines[0], lbname.Text))
            {
                if (MessageBox.Show("The file is base on " + lines[0] + ". Do you want to continue?", "", MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
            }
            int i, count;
            count = lines.Length - 1;
            for (i = 1; i <= count; i++)
            {
                string[] fields = lines[i].Split(',');
                UpdateByte(Mfunction.HexToByte(fields[0]), Mfunction.HexToByte(fields[1]));
            }
            upall();
            return true;
        }

        public void openCoding()
        {
            Product product = new Product();
            product.OpenDialog();
            int i, count;
            count = product.registers.Count - 1;
            for (i = 0; i <= count; i++)
            {
                UpdateByte(product.registers[i].Address, product.registers[i].Value);
            }
            upall();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            program.Open_run();
        }

        /// <summary>
        /// Saves every register to a product XML file or an .iact file, chosen by the extension;
        /// the .cpmu's save sequence for that kind runs first.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog file = new SaveFileDialog();
            file.AddExtension = true;
            file.Filter = "XML file (*.xml)|*.xml|Active Data File (*.iact)|*.iact";
            if (file.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            int i, count;
            count = register.Count - 1;
            if (System.IO.Path.GetExtension(file.FileName) == ".iact")
            {
                if (LevelAccess > 0)
                {
                    program.ExSaveIact_run();
                }
                else
                {
                    program.SaveIact_run();
                }
                List<string> lines = new List<string>();
                lines.Add(lbname.Text);
                for (i = 0; i <= count; i++)
                {
                    lines.Add(Functions.Hexval(address[i]) + "," + Functions.Hexval(register[i]));
                }
                System.IO.File.WriteAllLines(file.FileName, lines);
            }
            else
            {
                if (LevelAccess > 0)
                {
                    program.ExSaveText_run();
                }
                else
                {
                    program.SaveText_run();
                }
                Product product = new Product();
                product.Name = lbname.Text;
                for (i = 0; i <= count; i++)
                {
                    product.registers.Add(new Register(address[i], register[i]));
                }
                product.Save(file.FileName);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (LevelAccess > 0)
            {
                program.ExLoad_run();
            }
            else
            {
                program.Load_run();
            }
            upall();
        }

        private void btnProgram_Click(object sender, EventArgs e)
        {
            if (LevelAccess > 0)
            {
                program.ExProgram_run();
            }
            else
            {
                program.Program_run();
            }
        }

        private void Button33_Click(object sender, EventArgs e)
        {
            btnOpen_Click(sender, e);
        }

    }
}
