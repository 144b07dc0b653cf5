/*
 * Hosts a CustomTabControl that fills this control, with left-side headers, under a transparent
 * Panel1 laid over the header strip. setup builds the pages and SetItemSize resizes the headers
 * and moves Panel1. Once Load has added the tab control and hooked the handler,
 * SelectedIndexChanged redirects some selections and resizes Panel1, using TabOutput.curtab as the
 * index left by the last change.
 */
#pragma warning disable 1591

using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
    public partial class UCtabcontrol : System.Windows.Forms.UserControl
    {
        public UCtabcontrol()
        {
            Load += new System.EventHandler(UCtabcontrol_Load);
            // Created before InitializeComponent so the field is never null, but added to Controls
            // only in Load, after Panel1, which therefore stays above it in z-order.
            TabOutput = new CustomTabControl();
            InitializeComponent();
        }

        public CustomTabControl TabOutput;

        private void UCtabcontrol_Load(object sender, System.EventArgs e)
        {
            Controls.Add(TabOutput);
            TabOutput.Location = new System.Drawing.Point(0, 0);

            updateSize();

            // The panel keeps its width and stretches only vertically, while the tab control
            // follows all four edges, so resizes after updateSize carry over.
            Panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            TabOutput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;

            TabOutput.SelectedIndexChanged += new System.EventHandler(SelectedIndexChanged);
        }

        public void updateSize()
        {
            TabOutput.Size = new System.Drawing.Size(Width, Height);
        }

        /// <summary>
        /// The point is a tab header's width and height; the left-aligned strip takes them as
        /// ItemSize (height, width), as setup does. Panel1 sits just below the first two tab
        /// headers. For a point of (120, 30) it is 122 wide at y = 64, as in the designer layout.
        /// </summary>
        public void SetItemSize(System.Drawing.Point poin)
        {
            TabOutput.ItemSize = new System.Drawing.Size(poin.Y, poin.X);
            Panel1.Size = new System.Drawing.Size(poin.X + 2, Panel1.Height);
            Panel1.Location = new System.Drawing.Point(0, 2 * poin.Y + 4);
            TabOutput.Invalidate();
        }

        /// <summary>
        /// Builds Ntab + 1 pages: indexes 0 and 1 get fixed captions and page i from 2 up takes
        /// tabname[i - 1], so tabname[0] is never read and tabname needs at least Ntab entries. For
        /// Ntab = 3 the pages are Basic Mode, Advanced Mode, tabname[1] and tabname[2].
        /// </summary>
        public void setup(string[] tabname, int Ntab)
        {
            TabOutput.TabPages.Clear();
            var _Tab = new System.Windows.Forms.TabPage[Ntab + 1 + 1];

            int i;
            {
                for (i = 0; i <= Ntab; i++)
                {
                    _Tab[i] = new System.Windows.Forms.TabPage();
                    switch (i)
                    {
                        case 0:
                            {
                                _Tab[i].Text = "Basic Mode";
                                break;
                            }

                        case 1:
                            {
                                _Tab[i].Text = "Advanced Mode";
                                break;
                            }

                        default:
                            {
                                _Tab[i].Text = tabname[i - 1];
                                break;
                            }
                    }
                    TabOutput.TabPages.Add(_Tab[i]);
                    _Tab[i].BackColor = System.Drawing.Color.White;
                }
            }
            // Resets the size to the designer's 750 by 422 whatever the current size.
            TabOutput.Size = new System.Drawing.Size(750, 422);
            TabOutput.Location = new System.Drawing.Point(0, 0);
            TabOutput.Alignment = System.Windows.Forms.TabAlignment.Left;
            TabOutput.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            TabOutput.ItemSize = new System.Drawing.Size(30, 120);
        }

        /// <summary>
        /// Setting SelectedIndex here raises this handler again before the outer call continues.
        /// curtab is set to 2 before the jump so the nested call cannot see curtab 0 and bounce to
        /// index 0; picking Advanced Mode thus lands on the first named tab when one exists. With
        /// curtab 0, picking a named tab returns to index 0, and the nested call leaves Panel1
        /// ItemSize.Height + 2 wide.
        /// </summary>
        private void SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (TabOutput.SelectedIndex == 1)
            {
                Panel1.Size = new System.Drawing.Size(TabOutput.offsetItem + 2, Panel1.Height);
                TabOutput.curtab = 2;
                if (TabOutput.TabCount > 2)
                {
                    TabOutput.SelectedIndex = 2;
                }
            }
            if (TabOutput.SelectedIndex == 0)
            {
                Panel1.Size = new System.Drawing.Size(TabOutput.ItemSize.Height + 2, Panel1.Height);
                Panel1.Visible = true;
            }
            if (TabOutput.SelectedIndex >= 2 & TabOutput.curtab == 0)
            {
                Panel1.Size = new System.Drawing.Size(TabOutput.offsetItem + 2, Panel1.Height);
                TabOutput.SelectedIndex = 0;
            }
            TabOutput.curtab = TabOutput.SelectedIndex;
        }
    }
}

#pragma warning restore 1591
