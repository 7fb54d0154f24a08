/*
 * Provides a base user control for method editing screens, with a header (title, subtitle, icon),
 * a main panel that holds an advanced settings panel beside a collapsible time-program editor, and
 * a footer error bar. Child controls report problems through AddErrorMessage, which keeps one
 * entry per sender ID in ascending ID order and shows the first one in the footer label and its
 * ErrorProvider icon. RelocatePanels stacks the panels vertically. It runs whenever the error bar
 * visibility changes, and it also runs on paints until the main panel has a nonzero height. On
 * Load the error bar is turned on, and its colours and font are taken from the application style
 * when a style manager is found. The protected _helpID and _systemType fields choose the help
 * shown, and derived classes can stop time-program errors from being forwarded.
 */
namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Calvetix.LCDriver.CommonData;
    using Infragistics.Win;
    using Calvetix.LCDriver.LCBaseUI.CommonEvent;
    using Calvetix.LCDriver.LCBaseUI;
    using Calvetix.LCDriver.CommonData.Resources;

    /// <summary>
    /// UIά[XƶNX
    /// </summary>
    public partial class MethodBaseUI : UserControl
    {
        /// <summary>
        /// w藬ID
        /// </summary>
        protected UIHelpProcedure.EnumHelpID _helpID;

        protected bool _isDirtyFlag;

        protected bool _fireDirtyEventCanceled;

        /// <summary>
        /// bZ[Wpwb_
        /// </summary>
        protected static readonly int EXPANDABLE_HEADER_HEIGHT = 25;

        /// <summary>
        /// This is the localized parse-error text. The next field reads the same resource key with
        /// the invariant culture, so the neutral-language text is available beside the localized
        /// one.
        /// </summary>
        protected static readonly string InvalidMethodLogMessageLocalized = MessageString.MethodUI_XMLParseError;

        protected static readonly string InvalidMethodLogMessageEn = MessageString.ResourceManager.GetString( "MethodUI_XMLParseError", System.Globalization.CultureInfo.InvariantCulture );

        #region pubNXo[
        /// <summary>
        /// Illbo[
        /// </summary>
        public string HeaderText
        {
            get
            {
                return this._ultraLabelHeader.Text;
            }
            set
            {
                this._ultraLabelHeader.Text = value;
            }
        }

        /// <summary>
        /// Tuilbo[
        /// </summary>
        public string HeaderSubText
        {
            get
            {
                return this._ultraLabelSubHeader.Text;
            }
            set
            {
                this._ultraLabelSubHeader.Text = value;
            }
        }

        /// <summary>
        /// G[bZ[Wo[
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return this._ultraLabelError.Text;
            }
            set
            {
                this._ultraLabelError.Text = value;
            }
        }

        /// <summary>
        /// ErrorProvideraG[bZ[Wo[
        /// </summary>
        public string ErrorMessageWithErrorProvider
        {
            get
            {
                return this.ErrorMessage;
            }
            // Keeps the footer label and the ErrorProvider tooltip in step. Setting an empty
            // string clears both the text and the warning icon next to the label.
            set
            {
                // G[bZ[Wo[Zbg
                this.ErrorMessage = value;

                // ErrorProviderɂ`f[^Zbg
                this._errorProvider.SetError( this._ultraLabelError, this.ErrorMessage );
            }
        }

        /// <summary>
        /// Illbo[ACRZbg
        /// </summary>
        public Bitmap HeaderIcon
        {
            get
            {
                // The cast means the stored image must be a Bitmap or null for this getter to
                // succeed.
                return (Bitmap)(this._ultraPictureDeviceIcon.Image);
            }
            set
            {
                this._ultraPictureDeviceIcon.Image = value;
            }
        }

        /// <summary>
        /// G[bZ[WobN\Zbg
        /// </summary>
        private bool _isVisibleErrorBar;
        /// <summary>
        /// G[bZ[WobN\Zbg
        /// </summary>
        public bool VisibleErrorBar
        {
            get
            {
                return this._isVisibleErrorBar;
            }
            set
            {
                // The footer is shown or hidden first and the layout is recomputed right away, so
                // the main panel either yields its space to the footer band or takes it back.
                this._isVisibleErrorBar = value;
                this._ultraPanelFooter.Visible = this._isVisibleErrorBar;
                this.RelocatePanels();
            }
        }

        /// <summary>
        /// p̈Ĕz
        /// </summary>
        private void RelocatePanels()
        {
            // For example, with a header 60 high, a footer 30 high and a control 500 high, the
            // main panel gets Top 90 and Height 410. With the error bar hidden it gets Top 60 and
            // Height 440.
            if ( this._isVisibleErrorBar )
            {
                this._ultraPanelMain.Top = this._ultraPanelHeader.Height + this._ultraPanelFooter.Height;
                this._ultraPanelMain.Height = this.Height - this._ultraPanelMain.Top;
            }
            else
            {
                this._ultraPanelMain.Top = this._ultraPanelHeader.Height;
                this._ultraPanelMain.Height = this.Height - this._ultraPanelMain.Top;
            }

            // Ŏፂ
            this._ultraPanelAdvanced.Height = this._ultraPanelMain.Height;
            // The advanced panel is matched to the main panel's height and then anchored on all
            // four sides, so later resizes of the main panel stretch it.
            this._ultraPanelAdvanced.Anchor = ( AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right );

        }

        /// <summary>
        /// Paint-time layout keeps running until a paint finds the main panel with a nonzero
        /// height. Layout done before the control has a real size would leave the main panel empty.
        /// After that, paints do no layout work.
        /// </summary>
        private bool _needsRelocate = true;
        private void MethodBaseUI_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
        {
            if ( this._needsRelocate )
            {
                this.RelocatePanels();

                if ( this._ultraPanelMain.Height != 0 )
                {
                    this._needsRelocate = false;
                }
            }
        }

        /// <summary>
        /// taCܓKobN\Zbg
        /// </summary>
        private bool _isVisibleTimeProgram;
        /// <summary>
        /// taCܓKobN\Zbg
        /// </summary>
        public bool IsVisibleTimeProgram
        {
            get
            {
                return this._isVisibleTimeProgram;
            }
            set
            {
                // Any change of visibility also collapses the group box, so the width calculation
                // below always uses the collapsed width.
                this._isVisibleTimeProgram = value;
                this._ultraExpandableTimeProgramUI.Visible = value;
                this._ultraExpandableTimeProgramUI.Expanded = false;

                if ( this._ultraExpandableTimeProgramUI.Visible )
                {
                    // For example, with the main panel 900 wide, the advanced panel at Left 0 and
                    // the collapsed group box 30 wide, the advanced panel becomes 870 wide. With
                    // the group hidden it becomes 900 wide.
                    this._ultraPanelAdvanced.Width = this._ultraPanelMain.Width - this._ultraPanelAdvanced.Left - this._ultraExpandableTimeProgramUI.Width;
                }
                else
                {
                    this._ultraPanelAdvanced.Width = this._ultraPanelMain.Width - this._ultraPanelAdvanced.Left;
                }
            }
        }
        #endregion

        /// <summary>
        /// Error̃jOXg
        /// </summary>
        private List<ErrorInformation> _errorList = new List<ErrorInformation>();

        /// <summary>
        /// Time Program UI <see cref="Calvetix.LCDriver.LCBaseUI.TimeProgramUI.AddErrorEvent">AddErrorEvent</see>ɂāAG[bZ[WɒǉR
        /// </summary>
        protected bool _timeProgramUI_AddErrorEventEnabled = true;

        /// <summary>
        /// ݒ肷At@CŝʌŒ肷炠MethodUIR쐬鎞ƂɎgp
        /// </summary>
        protected string _systemType = "CalvetixLC";

        /// <summary>
        /// R쐬s
        /// </summary>
        public MethodBaseUI()
        {
            this.InitializeComponent();
            // The advanced panel takes the main panel's background colour, so the two read as a
            // single area.
            this._ultraPanelAdvanced.Appearance.BackColor = this._ultraPanelMain.Appearance.BackColor;
            this._errorProvider.Icon = Properties.Resources.warning;

            // Hides the footer and performs the first layout. MethodBaseUI_Load later turns the
            // bar on.
            this.VisibleErrorBar = false;
        }

        /// <summary>
        /// eʒlLؗ͂Ⴈlgp̓`FbN
        /// </summary>
        /// <param name="editor">G<see cref="CalvetixNumericEditor"/>ŗpVseJUIR</param>
        /// <param name="min">ŏl</param>
        /// <param name="max">ől</param>
        /// <returns>͂l(true:͐true)</returns>
        protected virtual bool ValidateNumeric( CalvetixNumericEditor editor, int min, int max )
        {
            bool retValue;

            // Whether the value is valid is decided by the editor itself against the given bounds.
            // On success an empty message clears any indicator, and on failure the editor's own
            // ErrorText is used.
            retValue = editor.ValidateValue( min, max );

            if ( retValue )
            {
                // G[bZ[Wj
                this.SetErrorProvider( editor, string.Empty );

                retValue = true;
            }
            else
            {
                // G[bZ[Wo
                this.SetErrorProvider( editor, editor.ErrorText );

                retValue = false;
            }

            return retValue;

        }

        /// <summary>
        /// eʒlLؗ͂Ⴈlgp̓`FbN
        /// </summary>
        /// <param name="editor">G<see cref="CalvetixNumericEditor"/>ŗpVseJUIR</param>
        /// <param name="min">ŏl</param>
        /// <param name="max">ől</param>
        /// <returns>͂l(true:͐true)</returns>
        protected virtual bool ValidateNumeric( CalvetixNumericEditor editor, double min, double max )
        {
            bool retValue;

            // Same flow as the integer overload, with double bounds passed to the editor.
            retValue = editor.ValidateValue( min, max );

            if ( retValue )
            {
                // G[bZ[Wj
                this.SetErrorProvider( editor, string.Empty );

                retValue = true;
            }
            else
            {
                // G[bZ[Wo
                this.SetErrorProvider( editor, editor.ErrorText );

                retValue = false;
            }

            return retValue;

        }

        /// <summary>
        /// ErrorProviderɃelGXgւ̓o^
        /// </summary>
        /// <param name="sender">G[lɃbZ[Wo<br/>ւ͊Ԑڎw</param>
        /// <param name="message">dˑp^</param>
        protected virtual void SetErrorProvider( System.Windows.Forms.Control sender, string message )
        {
            // In this base class, validation of an CalvetixNumericEditor never sets an ErrorProvider
            // icon. ValidateNumeric then only reports through its return value unless a derived
            // class overrides this.
            if ( sender is CalvetixNumericEditor ) return; //CalvetixNumericEditẆG[bZ[WSetErrorProvider̎I!

            // An empty message clears the ErrorProvider icon for this control.
            this._errorProvider.SetError( sender, message );
        }

        /// <summary>
        /// Error ProviderɃlZbg
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">jpbẐݒ聕̉pPSVLATAOECG[bZ[W</param>
        protected void AddErrorMessage( object sender, AddErrorInformationEventArgs e )
        {
            // A non-empty message adds an entry for e.SenderID, and an empty message removes it.
            // Either way, the footer then shows the lowest-ID error that remains.
            int index = 0;

            if ( !string.IsNullOrEmpty( e.Message ) )
            {
                // J[\ɂȂ鏇ԂłjO.
                index = this._errorList.FindIndex(
                    delegate ( ErrorInformation baseInfo ) { return e.SenderID < baseInfo.ID; } );

                // jOɓ
                if ( this._errorList.Find( delegate ( ErrorInformation baseInfo ) { return e.SenderID == baseInfo.ID; } ) == null )
                {
                    ErrorInformation error = new ErrorInformation( null, e.SenderID, e.Message );
                    if ( index < 0 )
                    {
                        this._errorList.Add( error );
                    }
                    else
                    {
                        this._errorList.Insert( index, error );
                    }
                }
            }
            else
            {
                // jOXgɂ蒆
                index = this._errorList.FindIndex( 
                    delegate ( ErrorInformation baseInfo ) { return e.SenderID == baseInfo.ID; });
                // FindIndex returns -1 when the ID is not listed, so clearing an ID that has no
                // entry changes nothing.
                if ( 0 <= index && index < this._errorList.Count )
                {
                    this._errorList.RemoveAt( index );
                }            
            }

            // bZ[WZbg
            if ( this._errorList.Count == 0 )
            {
                this.ErrorMessage = string.Empty;
            }
            else
            {
                // The lowest ID is shown, whatever order the errors were reported in.
                this.ErrorMessage = this._errorList[0].Message;   
            }
            
            // ErrorProviderɂ`f[^Zbg
            this._errorProvider.SetError( this._ultraLabelError, this.ErrorMessage );
        }

        /// <summary>
        /// wߕ鎖
        /// </summary>
        /// <param name="sender">ob_Q[gSenderID</param>
        /// <param name="hlpevent">HelpRequested</param>
        private void MethodBaseUI_HelpRequested( object sender, System.Windows.Forms.HelpEventArgs hlpevent )
        {
            // Becomes null when the sender is not a Control. The Handled flag is set from
            // ShowHelp's result, so an unhandled request is left for other handlers.
            Control helpSender = sender as Control;   // get item

            hlpevent.Handled = UIHelpProcedure.ShowHelp( helpSender, this._helpID, this._systemType ); ;    // ŌHȂƂ
        }

        /// <summary>
        /// wFɃwvt@CJ
        /// </summary>
        protected void ShowHelpDialog()
        {
            // Opens help for the whole control directly, without a HelpRequested event.
            UIHelpProcedure.ShowHelp( this, this._helpID, this._systemType );
        }

        private void _ultraPanelMain_SizeChanged( object sender, EventArgs e )
        {
            // The group box is stretched to the main panel's width only while it is expanded. When
            // collapsed it keeps its narrow width, which IsVisibleTimeProgram subtracts from the
            // advanced panel's width.
            if ( !this._ultraExpandableTimeProgramUI.Expanded ) return;
            this._ultraExpandableTimeProgramUI.Width = this._ultraPanelMain.Width;
        }

        private void _ultraExpandableTimeProgramUI_ExpandedStateChanged( object sender, EventArgs e )
        {
            if ( sender != this._ultraExpandableTimeProgramUI ) return;
            // Reuses the size handler, so expanding the group immediately widens it to the full
            // main panel.
            this._ultraPanelMain_SizeChanged( sender, e );
        }

        #region TimeProgramUI(h)
        /// <summary>
        /// <see cref="Calvetix.LCDriver.LCBaseUI.TimeProgramUI.AddErrorEvent">AddErrorEvent</see>ɂāCG[Zbg郁\bh
        /// </summary>
        /// <param name="sender">񑝐Ցր¬TeCs</param>
        /// <param name="e">hilClXӊXebvF[obO</param>
        private void _timeProgramUI_AddErrorEvent( object sender, AddErrorInformationEventArgs e )
        {
            if ( !this._timeProgramUI_AddErrorEventEnabled ) return;

            // The group box caption is handed to the event args before the error is recorded.
            e.AddSectionName( this._ultraExpandableTimeProgramUI.Text );
            this.AddErrorMessage( sender, e );
        }
        #endregion

        /// <summary>
        /// Applies the application style and the error bar colours and font when the control is loaded.
        /// </summary>
        private void MethodBaseUI_Load( object sender, EventArgs e )
        {
            // Shows the footer, which also re-runs the panel layout.
            this.VisibleErrorBar = true;
            AppStyleProcedure.SetStyle( this );

            Infragistics.Win.AppStyling.StyleManager styleManager = Infragistics.Win.AppStyling.StyleManager.FromName( "Default", OptionalSettings.Settings.StyleName );
            // Without a style manager, the footer and error label keep the colours set at design
            // time.
            if ( styleManager == null ) return;

            object backColorValue = styleManager.GetComponentPropertyValue( "Inbox Button", "BackColor" );
            object foreColorValue = styleManager.GetComponentPropertyValue( "Inbox Button", "ForeColor" );
            object fontValue = styleManager.GetComponentPropertyValue( "Inbox CheckBox", "Font" );

            // These defaults apply one property at a time whenever the style returns nothing or a
            // value of another type. The grey matches the error label background set at design
            // time, and the font falls back to the control's own font.
            Color backColor = Color.FromArgb( 86, 86, 86 );
            Color foreColor = Color.White;
            Font font = this.Font;

            if ( backColorValue != null && backColorValue is Color )
            {
                backColor = (Color)backColorValue;
            }
            if ( foreColorValue != null && foreColorValue is Color )
            {
                foreColor = (Color)foreColorValue;
            }
            if ( fontValue != null && fontValue is Font )
            {
                font = (Font)fontValue;
            }

            this._ultraPanelFooter.Appearance.BackColor = backColor;
            this._ultraLabelError.Appearance.BackColor = backColor;
            this._ultraPictureErrorIcon.Appearance.BackColor = backColor;
            this._ultraPanelFooter.Appearance.ForeColor = foreColor;
            this._ultraLabelError.Appearance.ForeColor = foreColor;
            // The font is applied both as the label's Font and through its appearance's family
            // name and point size.
            this._ultraLabelError.Font = font;
            this._ultraLabelError.Appearance.FontData.Name = font.FontFamily.Name;
            this._ultraLabelError.Appearance.FontData.SizeInPoints = font.SizeInPoints;
        }

        private void _ultraPanelAdvanced_SizeChanged( object sender, EventArgs e )
        {
            // Forces the advanced panel back to the main panel's height whenever its size changes,
            // keeping it full height within the main panel.
            this._ultraPanelAdvanced.Height = this._ultraPanelMain.Height;
        }

        /// <summary>
        /// R[h烁\bhĂяoB
        /// </summary>
        /// <param name="processIF">CZAsC^[tF[XB</param>
        /// <param name="xmlConfigSetting">ݒt@C̓eB</param>
        /// <param name="xmlMethodSetting">At@C̓eo͂B</param>
        public static void SetDefaultMethodSetting( Calvetix.UniversalControl.ProcessInterfaces.IUCProcessIFBase processIF, string xmlConfigSetting, out string xmlMethodSetting )
        {
            // Forwards unchanged to the shared LCBase implementation, which fills the out
            // parameter.
            Calvetix.LCDriver.LCBase.MethodUIProcedureBase.SetDefaultMethodSetting( processIF, xmlConfigSetting, out xmlMethodSetting );
        }

        protected override void Dispose( bool disposing )
        {
            // The designer container owns the ErrorProvider, so disposing it releases that
            // component before the base control is disposed.
            if ( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// jb`PgG[ƍIڂ̈ٓ@Ɛ؂ւ
        /// </summary>
        public class CreatingTextUIElement : Infragistics.Win.IUIElementCreationFilter
        {
            #region IUIElementCreationFilter implements

            /// <summary>
            /// Call after child element creation.
            /// </summary>
            /// <param name="parent">A reference to a parent <see cref="UIElement"/> for which the child elements are to be created.</param>
            public void AfterCreateChildElements( Infragistics.Win.UIElement parent )
            {
                // When used as a creation filter, this gives every group box header a height of
                // EXPANDABLE_HEADER_HEIGHT after its children are built, keeping its position and
                // width.
                if ( parent is Infragistics.Win.Misc.GroupBoxHeaderUIElement )
                {
                    parent.Rect = new System.Drawing.Rectangle(
                        parent.Rect.X,
                        parent.Rect.Y,
                        parent.Rect.Width,
                        EXPANDABLE_HEADER_HEIGHT );
                }
            }

            /// <summary>
            /// Call before child element creation.
            /// </summary>
            /// <param name="parent">A reference to the <see cref="UIElement"/> for which the children elements are about to be created.</param>
            /// <returns>True to prevent standard child element creation behavior.</returns>
            public bool BeforeCreateChildElements( Infragistics.Win.UIElement parent )
            {
                // Returning false lets the standard child elements be created, so the filter only
                // adjusts the header afterwards.
                return false;
            }

            #endregion
        }

        /// <summary>
        /// One reported error, keyed by ID, which is used both for sort order and for removal.
        /// AddErrorMessage always passes null as its sender.
        /// </summary>
        class ErrorInformation
        {
            public ErrorInformation( object sender, int id, string message )
            {
                this.Sender = sender;
                this.ID = id;
                this.Message = message;
            }

            public object Sender
            {
                get;
                set;
            }

            public int ID
            {
                get;
                set;
            }

            public string Message
            {
                get;
                set;
            }
        }
    }
}
