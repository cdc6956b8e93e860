/*
 * A templated XAML control that moves between the Normal and MouseOver visual states of its
 * ControlStates group as the mouse enters and leaves the ControlBorder part of its template. The
 * constructor points the default style lookup at this type so the control gets its template.
 * OnApplyTemplate then fetches the border and layout root parts and hooks the border's mouse
 * events to the two state handlers.
 */
#pragma warning disable 1591

namespace CodingClient {

	/// <summary>
	/// The ContextControl type supports the following template parts and visual states:
	/// - VisualStates
	///	  - Normal: "Normal" state
	///	  - MouseOver: "MouseOver" state
	/// 
	/// </summary>
	[global::System.Windows.TemplateVisualStateAttribute(Name="Normal", GroupName="ControlStates")]
	[global::System.Windows.TemplateVisualStateAttribute(Name="MouseOver", GroupName="ControlStates")]
    [global::System.Windows.TemplatePartAttribute(Name="LayoutRoot", Type=typeof(global::System.Windows.Controls.Grid))]
    [global::System.Windows.TemplatePartAttribute(Name="ControlBorder", Type=typeof(global::System.Windows.Controls.Border))]
    [global::System.Windows.TemplatePartAttribute(Name="TxtShortcutLbl", Type=typeof(global::System.Windows.Controls.TextBlock))]
    [global::System.Windows.TemplatePartAttribute(Name="TxtShortCaptionLbl", Type=typeof(global::System.Windows.Controls.TextBlock))]
    [global::System.Windows.TemplatePartAttribute(Name="TxtLongCaptionLbl", Type=typeof(global::System.Windows.Controls.TextBlock))]
    [global::System.Windows.TemplatePartAttribute(Name="TxtResponsesLbl", Type=typeof(global::System.Windows.Controls.TextBlock))]
    public class ContextControl : global::System.Windows.Controls.Control {

        /// <summary>
        /// These names must match the x:Name values and visual state names in the control template,
        /// or GetTemplateChild returns null and GoToState finds no state.
        /// </summary>
        private const string NormalState        = "Normal";
        private const string MouseOverState     = "MouseOver";
        private const string GroupName          = "ControlStates";
        private const string LayoutRootElement  = "LayoutRoot";
        private const string BorderElement      = "ControlBorder";
        private const string ShortcutLabelElement = "TxtShortcutLbl";
        private const string ShortCaptionLabelElement = "TxtShortCaptionLbl";
        private const string LongCaptionLabelElement = "TxtLongCaptionLbl";
        private const string ResponsesLabelElement = "TxtResponsesLbl";

        /// <summary>
        /// Set in OnApplyTemplate; each stays null when the template lacks that part or it has a
        /// different type.
        /// </summary>
        private global::System.Windows.Controls.Border _border;
        private global::System.Windows.Controls.Grid _layoutRoot;

        public ContextControl() {
            // Makes the default style, keyed by this type, supply the template.
            this.DefaultStyleKey = typeof(ContextControl); 
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // A missing part or one of the wrong type gives null, and the null check then skips
            // hooking the mouse handlers, so no hover state change happens.
            _border = this.GetTemplateChild(BorderElement) as global::System.Windows.Controls.Border;
            if (_border != null) {
                _border.MouseEnter += new System.Windows.Input.MouseEventHandler(MouseEnter_ContextControl);
                _border.MouseLeave += new System.Windows.Input.MouseEventHandler(MouseLeave_ContextControl);
            }
            _layoutRoot = this.GetTemplateChild(LayoutRootElement) as global::System.Windows.Controls.Grid;
        }

        private void MouseEnter_ContextControl(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Passing true lets the template play any transitions it defines between the states.
            global::System.Windows.VisualStateManager.GoToState(this, MouseOverState, true);
        }

        private void MouseLeave_ContextControl(object sender, System.Windows.Input.MouseEventArgs e)
        {
            global::System.Windows.VisualStateManager.GoToState(this, NormalState, true);
        }

    }
}
