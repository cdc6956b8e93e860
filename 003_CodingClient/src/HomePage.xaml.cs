using System;
using System.Windows;
using System.Windows.Controls;
using CodingClient.PostCodingServiceRef;
using CodingClient.Resources;
using FlawlessCode.Navigation;

namespace CodingClient
{
    /// <summary>
    /// The start page: logs the user in by user ID or by user name, then lists the user's coding
    /// projects for him to open one.
    /// </summary>
    public partial class HomePage : UserControl, ITransition
    {
        /// <summary>
        /// The user ID typed for the login under way; -1 for a login by name.
        /// </summary>
        protected long m_UserID = -1;

        #region Construction, View Handling
        public HomePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A user already logged in (for example back from the unsaved work view) sees the
        /// projects; anyone else the login.
        /// </summary>
        public void Activate()
        {
            if (CodingSettings.Current.BelievedIdentified)
            {
                ShowProjects();
            }
            else
            {
                TxtUser.Focus();
            }
        }
        #endregion

        #region Login
        private void Click_BtnLogonByID(object sender, RoutedEventArgs e)
        {
            long userID;
            if (!long.TryParse(TxtUser.Text.Trim(), out userID))
            {
                TxtInfo.Text = Res.InvalidNumericInput;
                TxtUser.Focus();
                return;
            }

            m_UserID = userID;
            ShowConnecting();

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.LoginCompleted += client_LoginCompleted;
            client.LoginAsync(ServiceClassFactory.CreateLoginMsgIn(userID, PwdPassword.Password));
        }

        private void Click_BtnLogonByName(object sender, RoutedEventArgs e)
        {
            m_UserID = -1;
            ShowConnecting();

            PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
            client.LoginByNameCompleted += client_LoginByNameCompleted;
            client.LoginByNameAsync(ServiceClassFactory.CreateLoginByNameMsgIn(TxtUser.Text.Trim(), PwdPassword.Password));
        }

        private void client_LoginCompleted(object sender, LoginCompletedEventArgs1 e)
        {
            ((PostCodingServiceClient)sender).CloseAsync();
            ProcessLogin(e.Error, null == e.Error ? e.Result : null);
        }

        private void client_LoginByNameCompleted(object sender, LoginByNameCompletedEventArgs1 e)
        {
            ((PostCodingServiceClient)sender).CloseAsync();
            ProcessLogin(e.Error, null == e.Error ? e.Result : null);
        }

        /// <summary>
        /// On success App starts the session with the token; it calls back once the projects are
        /// loaded, or shows the unsaved work of the last session first.
        /// </summary>
        private void ProcessLogin(Exception error, LoginMsgOut reply)
        {
            if (null != error)
            {
                ShowLoginError(Res.ErrorLogin + Environment.NewLine + error.Message);
            }
            else if (SyvonixFieldAPIErrors.eNO_ERROR != reply.eSyvonixFieldAPIError)
            {
                ShowLoginError(Res.ErrorLogin + Environment.NewLine + ((App)Application.Current).GetErrorMessage(reply.eSyvonixFieldAPIError, reply.SyvonixFaultInfo));
            }
            else
            {
                PwdPassword.Password = string.Empty;
                TxtInfo.Text = Res.MsgWaiting;
                ((App)Application.Current).StartSession(reply.Token, m_UserID, SessionStarted);
            }
        }

        private void SessionStarted(bool success, string message)
        {
            if (success)
            {
                ShowProjects();
            }
            else
            {
                ShowLoginError(message);
            }
        }

        private void ShowConnecting()
        {
            BtnLogonByID.IsEnabled = false;
            BtnLogonByName.IsEnabled = false;
            TxtInfo.Text = Res.MsgConnecting;
        }

        private void ShowLoginError(string message)
        {
            BtnLogonByID.IsEnabled = true;
            BtnLogonByName.IsEnabled = true;
            TxtInfo.Text = message;
        }
        #endregion

        #region Projects
        protected void ShowProjects()
        {
            LoginPanel.Visibility = Visibility.Collapsed;
            ProjectsPanel.Visibility = Visibility.Visible;
            TxtInfo.Text = string.Empty;

            ProjectsListBox.ItemsSource = null;
            ProjectsListBox.ItemsSource = ((App)Application.Current).Projects;
            BtnCodeProject.IsEnabled = null != ProjectsListBox.SelectedItem;
            ProjectsListBox.Focus();
        }

        private void SelectionChanged_ProjectsListBox(object sender, SelectionChangedEventArgs e)
        {
            BtnCodeProject.IsEnabled = null != ProjectsListBox.SelectedItem;
        }

        /// <summary>
        /// App loads the project's questions and interviews, then shows the coding view; it tells
        /// a failure itself and shows the projects again. The button stays disabled meanwhile.
        /// </summary>
        private void Click_BtnCodeProject(object sender, RoutedEventArgs e)
        {
            Project project = ProjectsListBox.SelectedItem as Project;
            if (null != project)
            {
                BtnCodeProject.IsEnabled = false;
                TxtInfo.Text = Res.MsgRetrievingProjectWork;
                ((App)Application.Current).OpenProject(project.ProjectID);
            }
        }
        #endregion
    }
}
