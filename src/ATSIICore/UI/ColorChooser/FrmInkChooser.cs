using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore.Inks;
using ATSIICore.Targets;
using ATSIICore.Util;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.UI.TigerStudio.Ink;

namespace ATSIICore.UI.ColorChooser
{
    /// <summary>
    /// The ink chooser: the 16 ink wells with their colours and the colour library, each colour a button in its own colour.
    /// The user picks a well, then a colour; OK closes with DialogResult.OK (apply), Cancel and the close button with
    /// DialogResult.Cancel. An empty well is drawn in a light grey and can be picked too, to give it an ink.
    /// </summary>
    public class FrmInkChooser : FrmTemplate, IInkChooserView
    {
        #region members
        private const int TOP = 104;
        private const int ROW_HEIGHT = 30;
        private const int ROW_GAP = 3;
        private static readonly System.Drawing.Color m_emptyWellColor = System.Drawing.Color.FromArgb(228, 228, 228);
        private static readonly System.Drawing.Color m_textColor = System.Drawing.Color.FromArgb(91, 91, 91);
        private readonly InkWellSelectionUserControl m_inkWells;
        private readonly ScalablePanel m_colorLibrary;
        #endregion

        public event Action CloseAction;

        public event Action<int> InkWellSelected;

        public event Action<TargetColor> TargetColorSelected;

        public FrmInkChooser()
        {
            TitleText = "CHANGE INKS";
            HelpVisible = false;
            ClientSize = new Size(560, 800);

            ScalableLabel instruction = new ScalableLabel
            {
                Text = "Pick an ink well, then its new colour from the library.",
                Location = new Point(24, 68),
                Size = new Size(512, 24),
                ForeColor = m_textColor
            };
            m_inkWells = new InkWellSelectionUserControl
            {
                Location = new Point(24, TOP),
                Size = new Size(112, 640),
                ButtonsAreSticky = true
            };
            m_inkWells.eInkWellSelectedEventHandler += well => InkWellSelected?.Invoke(well);
            m_colorLibrary = new ScalablePanel
            {
                Location = new Point(160, TOP),
                Size = new Size(376, 640),
                AutoScroll = true
            };
            BtnAction cancel = new BtnAction { Text = "Cancel", Location = new Point(24, 748), ForeColor = System.Drawing.Color.White };
            BtnActionHighlighted ok = new BtnActionHighlighted { Text = "OK", Location = new Point(350, 748), ForeColor = System.Drawing.Color.White };
            cancel.Click += (sender, e) => DialogResult = DialogResult.Cancel;
            ok.Click += (sender, e) => DialogResult = DialogResult.OK;

            Controls.AddRange(new System.Windows.Forms.Control[] { instruction, m_inkWells, m_colorLibrary, cancel, ok });
        }

        /// <summary>Accepted for the callers; this chooser shows no ink information.</summary>
        public void InkInformationVisible(bool visible)
        {
        }

        /// <summary>Accepted for the callers; this chooser shows no logo.</summary>
        public bool XRGALogoDisabled
        {
            set { }
        }

        /// <summary>Accepted for the callers; this chooser shows no logo.</summary>
        public bool XRGALogoVisible
        {
            set { }
        }

        public void ShowInkWell(int well, Ink ink)
        {
            m_inkWells.SetInkWellColor(well, ink == null ? m_emptyWellColor : ColorUtility.GetDisplayColor(ink.GetInkColor()));
        }

        public void ShowColorLibrary(IList<TargetColor> colors)
        {
            m_colorLibrary.Controls.Clear();
            for (int i = 0; i < colors.Count; i++)
            {
                TargetColor target = colors[i];
                BtnLibraryColor button = new BtnLibraryColor(ColorUtility.GetDisplayColor(target.Color))
                {
                    Text = target.Name,
                    Location = new Point(0, i * (ROW_HEIGHT + ROW_GAP)),
                    Size = new Size(m_colorLibrary.Width - SystemInformation.VerticalScrollBarWidth - 4, ROW_HEIGHT)
                };
                button.Click += (sender, e) =>
                {
                    TargetColorSelected?.Invoke(target);
                    button.Selected = false;
                };
                m_colorLibrary.Controls.Add(button);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            CloseAction?.Invoke();
        }

        /// <summary>A colour of the library: a button drawn in the colour, with its name.</summary>
        private class BtnLibraryColor : ScalableButton
        {
            private readonly System.Drawing.Color m_color;

            public BtnLibraryColor(System.Drawing.Color color)
            {
                m_color = color;
                ForeColor = color.R * 299 + color.G * 587 + color.B * 114 > 128000 ? System.Drawing.Color.Black : System.Drawing.Color.White;
            }

            protected override System.Drawing.Color ActiveFaceColor
            {
                get { return m_color; }
            }
        }
    }
}
