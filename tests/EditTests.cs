using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace EvaluationPlatform.Tests
{
    public class EditTests
    {
        // The sample's calculated display: (R11.3:R11.2:R11.1:R11.0*Rset+Offset)/10, with GAIN
        // 0x82, Rset 10 and Offset 2 at start: (2*10+2)/10 = 2.2.

        [Fact]
        public void EditingBitsOnScreenChangesTheRegisterAndEveryControlShowingThem()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                // The Enable check box and the EN bit button both show bit 0 of CTRL (0x35).
                f.checkbo[0].check.Checked = false;
                Assert.Equal(0x34, f.register[0]);
                Assert.Equal("0", f.Buttontext[4].textbo.Text);
                // Advanced Mode opens the bit buttons' page.
                f.TabUser.TabOutput.SelectedIndex = 1;
                Application.DoEvents();
                f.Buttontext[4].butto.PerformClick();
                Assert.Equal(0x35, f.register[0]);
                Assert.True(f.checkbo[0].check.Checked);
                // The combo over R11.0:R10.7 spans two registers, its first bit the most
                // significant: "x4" (2, binary 10) sets R11.0 and clears R10.7.
                f.combobo[1].combo.SelectedIndex = 2;
                Assert.Equal(new byte[] { 0x35, 0x83 }, f.register.Take(2));
                Assert.Equal("x4", f.combobo[1].combo.Text);
                // R11.0 is also the low bit of the calculated display's field: (3*10+2)/10.
                Assert.Equal("3.2", f.cTexts[0].textbo.Text);
                Assert.Equal("High", f.combobo[0].combo.Text);
                Assert.Equal("Fast", f.textbo[0].textbo.Text);
                Assert.Equal("Boosted gain", f.varLabels[0].lb.Text);
            });
        }

        [Fact]
        public void CalculatedDisplayReadsNumbersHexVariablesAndBitFields()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                // A number, hex without prefix (1F = 31), a variable (Rset = 10) and a bit field
                // (R11.1:R11.0 = 2).
                Assert.Equal(31 + 10 * 2 - 2.5, globalfunction.Calculate("1F+Rset*R11.1:R11.0-2.5"));
                // A changed variable shows at once: (2*10+7)/10.
                Varies.Update("Offset", 7);
                Assert.Equal("2.7", f.cTexts[0].textbo.Text);
            });
        }

        [Fact]
        public void PhysicalSettingEditsInputsAndTheI2cAddress()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                string[] shown = null;
                Ui.Answer(d =>
                {
                    ucInput input = Ui.All(d).OfType<ucInput>().Single();
                    shown = new[] { d.Text, input.lblCaption.Text, input.txtValue.Text, input.lblUnit.Text };
                    input.txtValue.Text = "20";
                    // What leaving the box does.
                    d.ValidateChildren();
                    Ui.All(d).OfType<ComboBox>().Single().SelectedIndex = 1;
                    Ui.Click(d, "OK");
                });
                f.btResistor.PerformClick();
                Assert.Equal(new[] { "Physical Setting", "Sense resistor", "10", "kOhm" }, shown);
                Assert.Equal("20", f.inTexts[0].value);
                Assert.Equal("4.2", f.cTexts[0].textbo.Text);
                Assert.Equal(0x49, Mcalculator.I2cAddress);
            });
        }

        [Fact]
        public void AnInputEmptyOrNotANumberIsReadAsVal()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                inputText rset = f.inTexts[0];
                ucInput input = new ucInput();
                input.setup(ref rset);
                input.txtValue.Text = "";
                input.ValidateChildren();
                Assert.Equal("0.2", f.cTexts[0].textbo.Text);
                input.txtValue.Text = "12 kOhm";
                input.ValidateChildren();
                Assert.Equal("12 kOhm", rset.value);
                Assert.Equal("2.6", f.cTexts[0].textbo.Text);
            });
        }

        [Fact]
        public void CellpostTakesAReadResultBesideAReadOrConstantComparand()
        {
            // Kind-2 entries: comparand and matching result read, then only the other result
            // read. On a thread of its own, so an entry that never ends fails the join.
            int result = -1;
            var worker = new Thread(() =>
            {
                WindowsApplication1.My.MyProject.Forms.FRMACT.register = new List<byte> { 0x35, 0x82 };
                result = Mcalculator.cellpost(new[] { 0, 2, 0, 1, 1, 0, 0, 0, 1, 1, 1, 7, 9, 0, 2, 0, 0, 0, 1, 0, 0, 0, 5, 1, 1 });
            }) { IsBackground = true };
            worker.Start();
            Assert.True(worker.Join(10000));
            // R10.0 equals R11.1, so R11.7 (1) at bit 0; R10.0 is not 0, so R11.1 (1) at bit 1.
            Assert.Equal(1 + 2, result);
        }

        [Fact]
        public void InputsSurviveClosingAndTheNextStart()
        {
            string before = SelfStore.ReadConfig();
            try
            {
                Ui.Run(() =>
                {
                    FRMACT f = Ui.Start();
                    // Typed text is kept as it is, an XML markup character too.
                    f.inTexts[0].value = "15 <kOhm>";
                    f.Close();
                    FRMACT g = Ui.Start();
                    Assert.NotSame(f, g);
                    Assert.Equal("15 <kOhm>", g.inTexts[0].value);
                    Assert.Equal("3.2", g.cTexts[0].textbo.Text);
                });
            }
            finally
            {
                // Other tests expect the sample's own input values.
                SelfStore.saveConfig(before);
            }
        }

        [Fact]
        public void CalculateKnowsEveryFunctionFamilyAndOperator()
        {
            Assert.Equal(0.5, globalfunction.Calculate("sin(arcsin(0.5))"), 9);
            Assert.Equal(Math.PI, globalfunction.Calculate("arctan(1)*4+arccos(1)+cos(0)-tan(0)-1"), 9);
            Assert.Equal(4 + 8, globalfunction.Calculate("sqrt(16)+pow(2,3)"));
            Assert.Equal(3 + 2 + 0, globalfunction.Calculate("log(8,2)+log10(100)+ln(1)"));
            Assert.Equal(2.5 + 1 + 2 + 1 + 2 + 3, globalfunction.Calculate("round(2.46,1)+floor(1.5)+ceiling(1.2)+abs(-1)+max(1,2)+min(3,4)"));
            Assert.Equal(-3 + 2, globalfunction.Calculate("neg(3)+pos(2)"));
            Assert.Equal(3 + 3, globalfunction.Calculate("div(7,2)+mod(7,4)"));
            Assert.Equal(2 + 7 + 5 + 16 + 4, globalfunction.Calculate("and(6,3)+or(6,3)+xor(6,3)+lshiff(1,4)+rshiff(16,2)"));
            // NCalc's own "not" is logical; Visual Basic counts True as -1.
            Assert.Equal(-1, globalfunction.Calculate("not(0)"));
            Assert.InRange(globalfunction.Calculate("rnd()"), 0, 1);
            Assert.Equal(3, globalfunction.Calculate("rndb(3,3)"));
            Assert.Equal(3, globalfunction.Calculate("count(5,6,7)"));
            Assert.Equal(1 + 2 + 4 + 8, globalfunction.Calculate("if(equal(2,2),1,0)+if(range(5,1,9),2,0)+ifdef(Nope,0,4)+ifndef(Nope,8,0)"));
            // '^' is the power, '\' integer division beside '/', ';' separates arguments.
            Assert.Equal(18, globalfunction.Calculate("2*3^2"));
            Assert.Equal(0.5 + 3 / 2.0, globalfunction.Calculate("1/2+7\\2/2"));
            Assert.Equal(2, globalfunction.Calculate("max(1;2)"));
        }
    }
}
