/*
 * Logs the user out of the coding service, optionally saving all work first. DoSaveLogout asks the
 * App to save everything and only on success chains into DoLogout. DoLogout calls the service's
 * Logout asynchronously, and a successful reply leads to Leave, which clears the stored identifier
 * and reloads the host page after two seconds. A failure at either step shows a Retry/Cancel box:
 * Retry repeats that same step, and Cancel fades back to the view that opened the logout. Both
 * entry points record that view in _Origin so the retry and cancel handlers can reuse it.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Threading;
using CodingClient;
using CodingClient.Resources;
using Blacklight.Controls;
using FlawlessCode.Navigation;
using CodingClient.PostCodingServiceRef;
using GalaSoft.MvvmLight.Threading;
using FlawlessCode.Navigation.Transitions;

namespace CodingClient
{
	public partial class LogoutView : UserControl, ITransition
	{
		/// <summary>
		/// View the user came from; Retry passes it on again and Collapse navigates back to it.
		/// </summary>
		protected App.eViews _Origin;

		public LogoutView()
		{
			InitializeComponent();
		}

		public void Activate()
		{
			BtnCancel.Focus();
		}

		/// <summary>
		/// Save-then-logout entry point; the logout request is only sent once the save callback
		/// reports success.
		/// </summary>
		public void DoSaveLogout(App.eViews origin)
		{
			_Origin = origin;

			ShowWaitControl();
			TxtInfo.Text = Res.SavingMessage;

			App myApp = (App)Application.Current;
			myApp.SaveAllWithCallback((result, saveMessage) =>
				{
					if (result)
					{
						DoLogout(_Origin);
					}
					else
					{
						WaitControl.Stop();
						WaitControlFadeOut.Begin();
						// Combines the generic save-failure text, the detail returned by the save
						// and the logout-specific hint into one message.
						string message = Res.SaveFailureMsgEx + Environment.NewLine + saveMessage + Environment.NewLine + Res.MsgErrorLogout;
						ShowSaveRetryCancel(message);
					}
				});
		}

		private void ShowSaveRetryCancel(string message)
		{
			MessageBox.Show(message, Res.ApplicationName, MessageBoxButton.RetryCancel, ShowSaveRetryCancelMessageBoxResultHandler, null);
		}

		private void ShowSaveRetryCancelMessageBoxResultHandler(MessageBoxResult result, object state)
		{
			switch (result)
			{
				case MessageBoxResult.Retry:
					DoSaveLogout(_Origin);
					break;
				case MessageBoxResult.Cancel:
					Collapse();
					break;

			}
		}

		public void DoLogout(App.eViews origin)
		{
			_Origin = origin;
			ShowWaitControl();
			TxtInfo.Text = Res.MsgDisconnectingFromCCA;

			// A new client is made for each attempt, and the handler is attached before
			// LogoutAsync so the completion reaches client_LogoutCompleted.
			PostCodingServiceClient client = ServiceProxyFactory.CreateCodingServiceClient();
			client.LogoutCompleted += client_LogoutCompleted;
			client.LogoutAsync(ServiceClassFactory.CreateLogoutMsgIn(CodingSettings.Current.Identifier));
		}

		void client_LogoutCompleted(object sender, LogoutCompletedEventArgs1 e)
		{
			if (e.Error == null)
			{
				// An expired login or an unknown object is treated like success, since the session
				// is gone either way, so these go to Leave rather than offering a retry.
				if (e.Result.eSyvonixFieldAPIError == SyvonixFieldAPIErrors.eNO_ERROR//OK
					|| SyvonixFieldAPIErrors.eERR_LOGIN_EXPIRED == e.Result.eSyvonixFieldAPIError
					|| SyvonixFieldAPIErrors.eERR_UNKNOWN_OBJECT == e.Result.eSyvonixFieldAPIError
					)
				{
					Leave();
				}
				else
				{
					WaitControl.Stop();
					WaitControlFadeOut.Begin();
					string message = Res.ErrorLogout + Environment.NewLine
											+ ((App)Application.Current).GetErrorMessage(e.Result.eSyvonixFieldAPIError, e.Result.SyvonixFaultInfo) + Environment.NewLine
											+ Res.MsgErrorLogoutRetryCancel;
					ShowLogoutRetryCancel(message);
				}

			}
			else
			{
				// Transport-level failure: the message comes from the exception, and e.Result is
				// not read on this path.
				WaitControl.Stop();
				WaitControlFadeOut.Begin();
				string message = Res.ErrorLogout + Environment.NewLine
										+ e.Error.Message + Environment.NewLine
										+ Res.MsgErrorLogoutRetryCancel;
				ShowLogoutRetryCancel(message);
			}

		}
		private void navigateTimer_Tick(object sender, EventArgs e)
		{
			// One-shot use: the timer is stopped on its first tick so the page is navigated only
			// once.
			DispatcherTimer timer = (DispatcherTimer)sender;
			timer.Stop();
			NavigateOut();
		}
		
		private void NavigateOut()
		{
				// Navigating the window to the current document URI reloads the page and so
				// restarts the application from scratch.
				HtmlPage.Window.Navigate(HtmlPage.Document.DocumentUri);
		}

		protected void ShowWaitControl()
		{
			WaitControlFadeIn.Begin();
			WaitControl.Begin();
		}

		private void Click_BtnCancel(object sender, RoutedEventArgs e)
		{
		}


		/// <summary>
		/// Clears the identifier and BelievedIdentified so the reloaded app does not treat the user
		/// as signed in, shows the logged-out text, then waits 2000 ms before NavigateOut.
		/// </summary>
		private void Leave()
		{
			((App)Application.Current).UnSubscribeFromQuestionChanges();
			CodingSettings.Current.Identifier = string.Empty;
			CodingSettings.Current.BelievedIdentified = false;
			WaitControl.Stop();
			WaitControlFadeOut.Begin();
			TxtInfo.Text = Res.MsgLoggedOut;
			DispatcherTimer timer = new DispatcherTimer
			{
				Interval = TimeSpan.FromMilliseconds(2000)
			};
			timer.Tick += new EventHandler(navigateTimer_Tick);
			timer.Start();

		}

		private void ShowLogoutRetryCancel(string message)
		{
			MessageBox.Show(message, Res.ApplicationName, MessageBoxButton.RetryCancel, ShowLogoutRetryCancelMessageBoxResultHandler, null);
		}

		private void ShowLogoutRetryCancelMessageBoxResultHandler(MessageBoxResult result, object state)
		{
			switch (result)
			{
				case MessageBoxResult.Retry:
					DoLogout(_Origin);
					break;
				case MessageBoxResult.Cancel:
					Collapse();
					break;
				
			}

		}

		private void Collapse()
		{
			// Returns to the stored origin view, passing the logout view as the one being left.
			NavigationHelper.Navigate(new FadeTransition(GlobalConstants.FADE_TRANSITION_TIME),
					(int)_Origin,
					(int)App.eViews.ecLogout);

		}
	}
}
