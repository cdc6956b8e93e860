using System;
using System.Windows;
using System.Windows.Controls;

namespace CodingClient
{
    /// <summary>Presents question answer detail and 
    /// shows whether the answer is coded.
    /// </summary>
    /// <remarks>
    ///     Make sure that the following reference assemblies are part of the Silverlight project
    ///     that uses the AnswerControl Class; they can be added from Silverlight's installation directory:
    ///     
    ///         * System.Windows.Controls.Data.dll
    /// </remarks>
    [TemplatePart(Name = "LayoutRoot", Type = typeof(Grid))]
    [TemplatePart(Name = "TextValue", Type = typeof(ToggleTextBox))]
    [TemplatePart(Name = "TxtLoopCaption", Type = typeof(TextBlock))]
    [TemplateVisualState(Name = "Normal", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "CodedState", GroupName = "CodedStates")]
    [TemplateVisualState(Name = "NotCodedState", GroupName = "CodedStates")]
    public class AnswerControl : Control
    {
        #region Dependency Properties

        /// <summary>Identifies the IsCoded dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCodedProperty =
            DependencyProperty.Register(
            "IsCoded",
            typeof(bool),
            typeof(AnswerControl),
            new PropertyMetadata(OnIsCodedChanged));

        /// <summary>Gets or sets whether the answer is coded.
        /// </summary>
        /// <returns>Bool control for the coded state.</returns>
        public bool IsCoded
        {
            get 
            { 
                return (bool)GetValue(IsCodedProperty); 
            }
            set 
            { 
                SetValue(IsCodedProperty, value); 
            }
        }
        /// <summary>Updates the visual state when IsCoded changes.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        static void OnIsCodedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as AnswerControl).ProcessIsCoded();
        }
        #endregion
        #region Template Parts

        Grid LayoutRoot;
        ToggleTextBox TextValue;
        TextBlock TxtLoopCaption;
        bool IsEditingValue = false;
        OpenAnswer answer;
        #endregion
        public AnswerControl()
        {
            this.DefaultStyleKey = typeof(AnswerControl);
        }
        /// <summary>
        /// Before the template is applied LayoutRoot is null and there are no states to move to, so
        /// changes are ignored; OnApplyTemplate sets the initial state later.
        /// </summary>
        private void ProcessIsCoded()
        {
            if (LayoutRoot == null) return;
            GoToState(true);
        }

        /// <summary>Get the template elements based on the declared named text constant</summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Direct casts: a template part of the wrong type throws InvalidCastException; a
            // missing TextValue part throws NullReferenceException when the handlers are attached.
            LayoutRoot = (Grid)this.GetTemplateChild("LayoutRoot");
            // The DataContext is read only once, so a DataContext that changes later is not picked
            // up.
            answer = this.DataContext as OpenAnswer;
            TextValue = (ToggleTextBox)this.GetTemplateChild("TextValue");
            TextValue.TextChanged += new TextChangedEventHandler(TextValue_TextChanged);
            TextValue.LostFocus +=new RoutedEventHandler(TextValue_LostFocus);            
            TxtLoopCaption = (TextBlock)this.GetTemplateChild("TxtLoopCaption");


            // No transition on first display, so the control appears in its state right away
            // instead of animating into it.
            GoToState(false);
        }

        private void TextValue_LostFocus(object sender, RoutedEventArgs e)
        {
            // Only an edit that happened since the last focus loss is reported to the app, so a
            // focus loss without typing sends nothing.
            if (IsEditingValue)
            {
                ((App)(Application.Current)).HandleResponseAnswerValueChange(answer.Answer, ((TextBox)sender).Text);

                // Always resets the flag to false here, since this branch only runs while it is
                // true.
                IsEditingValue = !IsEditingValue;
            }
        }

        private void TextValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Marks the value as edited; setting it again on later keystrokes would change
            // nothing.
            if (!IsEditingValue)
            {
                IsEditingValue = !IsEditingValue;
            }
        }

        /// <summary>
        /// Switches between the coded and the not coded visual state.
        /// </summary>
        /// <param name="useTransitions"></param>
        private void GoToState(bool useTransitions)
        {
            // A failure to change visual state is swallowed and the control keeps its current
            // look.
            try
            {                
                // Both states belong to the CodedStates group, so entering one leaves the other.
                if (IsCoded)
                {
                    VisualStateManager.GoToState(this, "CodedState", useTransitions);
                }
                else
                {
                    VisualStateManager.GoToState(this, "NotCodedState", useTransitions);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
