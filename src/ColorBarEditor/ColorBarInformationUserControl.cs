/*
 * Hosts a name editor and two numeric buttons for a color bar's height and standard patch width.
 * Callers read and write these values in millimetres while the buttons show them in the system
 * unit. OnLoad sets the button limits in that unit before the base load runs, and the height and
 * width properties convert on every read and write.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ATSIICore.UI;
using LibraryUI;
using Util.Units;
using XRite.Localization;
using XRite.UI;
using XRite.UI.Scalable;
using XRite.UI.Scalable.Control;
using XRite.Utility;

namespace ColorBarEditor
{
    public partial class ColorBarInformationUserControl : ScalablePanel
    {
        public ColorBarInformationUserControl()
            : base()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        protected override void OnLoad( EventArgs e )
        {
            // The system unit is read once here and used for every limit and unit label below.
            IUnit unit = UnitSystem.GetSystemUnit();

            Length length = new Length( 2, Millimeter.self );
            // Height may go no lower than 2 mm, expressed in the display unit; with millimetres as
            // the unit the minimum is simply 2.
            this.m_btnHeight.SetMinValue((float) length.getValueAs( unit ) );
            this.m_lblHeightMM.Text = unit.getShortLabel();

            length = new Length( 20, Millimeter.self );
            this.m_btnHeight.SetMaxValue((float) length.getValueAs( unit ) );
            this.m_lblWidthMM.Text = unit.getShortLabel();
            
            length = new Length( 20, Millimeter.self );
            // Width gets only a maximum here; its minimum comes from MinimumPatchWidth.
            this.m_btnWidth.SetMaxValue((float) length.getValueAs( unit ) );

            // The base load runs after the limits are in place.
            base.OnLoad( e );
        }
        



        public LibraryUI.NameUserControl NameUserControl
        {
            get{ return this.m_colorBarNameUserControl; }
        }

        public bool ColorBarHeightVisible
        {
            set
            {
                // The three height controls are shown or hidden together, on the thread that
                // created this control.
                SynchronizedInvokeHelper.ExecuteOnCreateThread( this, new MethodInvoker( delegate
                                                                           {
                                                                               this.m_btnHeight.Visible = value;
                                                                               this.m_lblHeight.Visible = value;
                                                                               this.m_lblHeightMM.Visible = value;
                                                                           } ) );
            }
        }
        
        public decimal ColorBarHeight
        {
            get
            {
                IUnit unit = UnitSystem.GetSystemUnit();
                // The button value is in the system unit and is converted back to millimetres, so
                // with inches as the unit a value of 1.0 reads as 25.4.
                return (decimal)new Util.Units.Length( this.m_btnHeight.GetValue(), unit ).getValueAs( Util.Units.Millimeter.self );
            }
            set
            {
                IUnit unit = UnitSystem.GetSystemUnit();
                Util.Units.Length length = new Util.Units.Length( (double)value, Util.Units.Millimeter.self );
                this.m_btnHeight.SetValue( ( float ) length.getValueAs( unit ) );
           }

        }

        public float MinimumPatchWidth
        {
            set
            {
                // The value goes to the button as given, with no millimetre conversion, so it must
                // already be in the system unit.
                this.m_btnWidth.SetMinValue( value );
            }
        }

        public decimal StdPatchWidth
        {
            get
            {
                IUnit unit = UnitSystem.GetSystemUnit();
                return ( decimal ) new Util.Units.Length( this.m_btnWidth.GetValue(), unit ).getValueAs( Util.Units.Millimeter.self );
            }
            set
            {
                IUnit unit = UnitSystem.GetSystemUnit();
                Util.Units.Length length = new Util.Units.Length( ( double ) value, Util.Units.Millimeter.self );
                // Width is stored in millimetres and shown in the system unit, the same way as
                // ColorBarHeight.
                this.m_btnWidth.SetValue( ( float ) length.getValueAs( unit ) );
            }

        }

        
        public virtual void FireEditBoxClick()
        {
            this.m_colorBarNameUserControl.FireEditBoxClick();
        }

        
    }
}
