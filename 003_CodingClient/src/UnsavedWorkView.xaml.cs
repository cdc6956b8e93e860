/*
 * Offers to save work left over from the last session. Only projects with savable commands get a
 * row. The user ticks rows and starts the save, which runs on a BackgroundWorker one project at a
 * time: Save starts an asynchronous request and returns, and the worker waits on a
 * ManualResetEvent that the request's callback sets. The loop stops at the first failure or after
 * the last project. Row and control updates go through SmartDispatcher. When the worker finishes,
 * the saved projects' stored work is cleared and their rows are unticked, and each row's
 * PropertyChanged events keep the buttons and header in step.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Threading;
using Blacklight.Controls;
using CodingClient;
using CodingClient.Resources;
using GalaSoft.MvvmLight.Threading;
using FlawlessCode.Navigation;
using FlawlessCode.Navigation.Transitions;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using System;
using System.ComponentModel;
using System.Threading;
using System.Collections.Generic;

namespace CodingClient
{
	public partial class UnsavedWorkView : UserControl, ITransition
	{
		/// <summary>
		/// Rows bound to the grid, built by ProcessUnsavedWork; the button checks iterate it, so it
		/// must be built first.
		/// </summary>
		protected ObservableCollection<UnsavedWork> _UnsavedWork;
		/// <summary>
		/// Snapshot of the rows chosen when Save was clicked; the worker walks it in list order.
		/// </summary>
		protected List<UnsavedWork> _ProjectsToSave;
		protected UnsavedWork _CurrentProject;
		/// <summary>
		/// Set by the save callback before it signals the event, and read by the worker once
		/// WaitOne returns.
		/// </summary>
		protected bool _hasErrorOccurred;
		/// <summary>
		/// IDs saved in the current run, added on the UI thread via the dispatcher and consumed and
		/// cleared in RunWorkerCompleted.
		/// </summary>
		protected List<long> _CurrentSavedProjects = new List<long>();
		protected string _errorInformation = string.Empty;

		public UnsavedWorkView()
		{
			InitializeComponent();
		}

		public void Activate()
		{
		}

		public void ProcessUnsavedWork(XElement unsavedCommands)
		{
			_UnsavedWork = new ObservableCollection<UnsavedWork>();
			foreach (Project project in ((App)Application.Current).Projects)
			{
				// A row is made only when the command manager finds savable commands for this
				// project and survey; each row starts ticked and savable.
				if (((App)Application.Current).CommandMgr.HasSavableCommandsFromLastSession(unsavedCommands, project.ProjectID, project.SurveyID))
				{
					var unsavedWork = new UnsavedWork
					{
						ProjectName = project.Name,
						ProjectID = project.ProjectID,
						SurveyID = project.SurveyID,
						IsDoSaveProject = true,
						CanSaveProject = true,
						Status = SaveStatus.Unsaved
					};
					// Later changes to a checkbox or a save result re-run the button checks
					// through this handler.
					unsavedWork.PropertyChanged += unsavedWork_PropertyChanged;
					_UnsavedWork.Add(unsavedWork);
				}
			}

			UnsavedWorkDataGrid.ItemsSource = _UnsavedWork;

			CheckEnableSaveButton();
		}

		void unsavedWork_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "CanSaveProject" || e.PropertyName == "IsDoSaveProject")
			{
				CheckEnableSaveButton();
				CheckRenameDontSaveButton();
			}
		}

		/// <summary>
		/// Enables Save when at least one row is both savable and ticked; with no rows, or none
		/// qualifying, it is disabled.
		/// </summary>
		protected void CheckEnableSaveButton()
		{
			foreach (var unsavedWork in _UnsavedWork)
			{
				if (unsavedWork.CanSaveProject && unsavedWork.IsDoSaveProject)
				{
					BtnSaveUnsavedWork.IsEnabled = true;
					return;
				}
			}
			BtnSaveUnsavedWork.IsEnabled = false;
		}

		/// <summary>
		/// Once no row is savable any more, Cancel is relabelled as Return and loses its tooltip;
		/// nothing here switches it back.
		/// </summary>
		protected void CheckRenameDontSaveButton()
		{
			foreach (var unsavedWork in _UnsavedWork)
			{
				if (unsavedWork.CanSaveProject)
				{
					return;
				}
			}
			BtnCancelSaveUnsavedWork.Content = Res.ui_Return;
			ToolTipService.SetToolTip(BtnCancelSaveUnsavedWork, null);
		}

		protected void CheckRenameHeader()
		{
			if (!_UnsavedWork.Any(unsavedWork => unsavedWork.CanSaveProject))
			{
				LblUnsavedWork.Text = Res.ui_LblUnsavedWorkRenamed;
			}
		}

		private void Click_BtnSaveUnsavedWork(object sender, RoutedEventArgs e)
		{
			ShowWaitControl(Res.MsgSavingLastSessionWork);
			var bwDoSave = new System.ComponentModel.BackgroundWorker();
			bwDoSave.DoWork += bwDoSave_DoWork;
			bwDoSave.RunWorkerCompleted += bwDoSave_RunWorkerCompleted;

			// Never empty here, because the button is enabled only when a row qualifies, and
			// First() in the worker relies on that.
			_ProjectsToSave = _UnsavedWork.Where(unsavedWork => unsavedWork.CanSaveProject && unsavedWork.IsDoSaveProject).ToList();
			_CurrentSavedProjects.Clear();
			_hasErrorOccurred = false;
			_errorInformation = string.Empty;
			// The identifier goes in as the worker argument and is read back as the token in
			// DoWork.
			bwDoSave.RunWorkerAsync(CodingSettings.Current.Identifier);
		}
		

		void bwDoSave_DoWork(object sender, DoWorkEventArgs e)
		{
			_CurrentProject = _ProjectsToSave.First();
			var token = e.Argument as string;

			var finishedSave = new ManualResetEvent(false);

			Save(_CurrentProject, token, finishedSave);

			// Polls every 500 ms; when the current save has signalled, the loop either reports the
			// error, finishes after the last project, or starts the next one. Projects after a
			// failed one are not attempted.
			while (true)
			{
				if (finishedSave.WaitOne(500))
				{
					if (_hasErrorOccurred)
					{
						SmartDispatcher.BeginInvoke(() =>
						{
							WaitControl.Stop();
							WaitControl.Opacity = 0;
							TxtInfo.Text = _errorInformation;
							// Shows the OK button, which the user must click to fade the overlay
							// out after an error.
							BtnOkay.Opacity = 1;
							BtnOkay.Click += Click_BtnOkayDoFadeOut;
							BtnOkay.Focus();
						});
						break;
					}
					else
					{
						if (_CurrentProject == _ProjectsToSave.Last())
						{
							SmartDispatcher.BeginInvoke(() =>
							{
								WaitControl.Stop();
								WaitControl.Opacity = 0;
								StartWaitGridFadeOut();
							});
							break;
						}
						else
						{
							// The event is reset before the next save starts, so the next wait
							// blocks until that save's callback fires.
							finishedSave.Reset();
							// Advances by position: with rows A, B, C, after B it takes index 2,
							// which is C, and after C the Last() check ends the loop.
							_CurrentProject = _ProjectsToSave[_ProjectsToSave.IndexOf(_CurrentProject) + 1];
							Save(_CurrentProject, token, finishedSave);
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs after the loop exits; unticking a saved row raises PropertyChanged, which refreshes
		/// the buttons.
		/// </summary>
		void bwDoSave_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			foreach (var projectID in _CurrentSavedProjects)
			{
				((App)Application.Current).CommandMgr.ClearUnsavedWorkFromLastSession(projectID);
				var unsavedWork = _UnsavedWork.FirstOrDefault(work => work.ProjectID == projectID);
				if (unsavedWork != null)
				{
					SmartDispatcher.BeginInvoke(() =>
					{
						unsavedWork.IsDoSaveProject = false;
					});
				}
			}

			_CurrentSavedProjects.Clear();

			// Renames the header once no row is savable any more.
			SmartDispatcher.BeginInvoke(CheckRenameHeader);
		}

		/// <summary>
		/// Marks the row as Saving, loads the project's stored request and parameter collections,
		/// and sends them; the callback records the outcome and signals the waiting worker.
		/// </summary>
		protected void Save(UnsavedWork unsavedWork, string token, ManualResetEvent finishedSave)
		{
			SmartDispatcher.BeginInvoke(() =>
			{
				unsavedWork.Status = SaveStatus.Saving;
			});

			XElement requestCollection;
			XElement requestParameterCollection;

			((App)Application.Current).CommandMgr.GetUnsavedWorkFromLastSession(unsavedWork.ProjectID, unsavedWork.SurveyID, out requestCollection, out requestParameterCollection);


			((App)Application.Current).SaveUnsavedSessionWork(token, unsavedWork.ProjectID, unsavedWork.SurveyID,
				requestCollection, requestParameterCollection,
			(result, saveMessage) =>
			{
				if (result)
				{
					SmartDispatcher.BeginInvoke(() =>
					{
						// Success is recorded on the UI thread, so the ID list is only touched by
						// dispatched actions during the run.
						_CurrentSavedProjects.Add(unsavedWork.ProjectID);
						unsavedWork.CanSaveProject = false;
						unsavedWork.Status = SaveStatus.Saved;
					});
				}
				else
				{
					// The error flags are set directly, not dispatched, so they are already
					// visible when the worker wakes.
					_hasErrorOccurred = true;
					_errorInformation = saveMessage;
					SmartDispatcher.BeginInvoke(() =>
					{
						unsavedWork.Status = SaveStatus.ErrorUnsaved;
					});
				}
				// Signalled on both paths so the worker loop always moves on once a callback
				// arrives.
				finishedSave.Set();
			});
		}


		private void Click_BtnCancelSaveUnsavedWork(object sender, RoutedEventArgs e)
		{
			NavigationHelper.Navigate(new FadeTransition(GlobalConstants.FADE_TRANSITION_TIME),
				(int)App.eViews.ecHomePage,
				(int)App.eViews.ecUnsavedWork);
		}


		protected void ShowWaitControl(string message)
		{
			// Makes the overlay catch clicks while saving; WaitGridFadeOut_Completed turns this
			// off again.
			WaitGrid.IsHitTestVisible = true;
			WaitGridFadeIn.Begin();
			WaitControl.Opacity = 1;
			WaitControl.Begin();
			TxtInfo.Text = message;
		}

		private void StartWaitGridFadeOut()
		{
			WaitGridFadeOut.Begin();
			WaitGridFadeOut.Completed += WaitGridFadeOut_Completed;
		}

		private void Click_BtnOkayDoFadeOut(object sender, RoutedEventArgs e)
		{
			// Detached here because each error attaches it again.
			BtnOkay.Click -= Click_BtnOkayDoFadeOut;
			StartWaitGridFadeOut();
		}

		private void WaitGridFadeOut_Completed(object sender, EventArgs e)
		{
			WaitGrid.IsHitTestVisible = false;
			BtnOkay.Opacity = 0;
		}

		private void Click_BtnCopyUnsavedCommandsXML(object sender, RoutedEventArgs e)
		{
			try
			{
				// Copies the last session's unsaved command XML as text; if clipboard access is
				// refused with a SecurityException, a message box is shown instead.
				Clipboard.SetText(((App)Application.Current).CommandMgr.GetUnsavedCommandsFromLastSession().ToString());
			}
			catch (System.Security.SecurityException)
			{
				MessageBox.Show(Res.MsgNoClipboard, Res.MsgSorry, MessageBoxButton.Ok);
			}
		}

		/// <summary>
		/// One grid row. Each setter raises PropertyChanged only when the value changes, so
		/// assigning the same value triggers no button refresh.
		/// </summary>
		public class UnsavedWork : INotifyPropertyChanged
		{
			public bool IsDoSaveProject
			{
				get { return _IsDoSaveProject; }
				set
				{
					if (value != _IsDoSaveProject)
					{
						_IsDoSaveProject = value;
						NotifyPropertyChanged("IsDoSaveProject");
					}
				}
			}
			protected bool _IsDoSaveProject;

			public bool CanSaveProject
			{
				get { return _CanSaveProject; }
				set
				{
					if (value != _CanSaveProject)
					{
						_CanSaveProject = value;
						NotifyPropertyChanged("CanSaveProject");
					}
				}
			}
			protected bool _CanSaveProject;

			public string ProjectName
			{
				get { return _ProjectName; }
				set
				{
					if (value != _ProjectName)
					{
						_ProjectName = value;
						NotifyPropertyChanged("ProjectName");
					}
				}
			}
			protected string _ProjectName = string.Empty;

			public long ProjectID
			{
				get { return _ProjectID; }
				set
				{
					if (value != _ProjectID)
					{
						_ProjectID = value;
						NotifyPropertyChanged("ProjectID");
					}
				}
			}
			/// <summary>
			/// Stays at -1 until ProcessUnsavedWork assigns the real ID.
			/// </summary>
			protected long _ProjectID = -1;

			public long SurveyID
			{
				get { return _SurveyID; }
				set
				{
					if (value != _SurveyID)
					{
						_SurveyID = value;
						NotifyPropertyChanged("SurveyID");
					}
				}
			}
			protected long _SurveyID = -1;

			public SaveStatus Status
			{
				get { return _Status; }
				set
				{
					if (value != _Status)
					{
						_Status = value;
						NotifyPropertyChanged("Status");
					}
				}
			}
			protected SaveStatus _Status = SaveStatus.Unsaved;

			public event PropertyChangedEventHandler PropertyChanged;

			private void NotifyPropertyChanged(string propertyName)
			{
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
				}
			}
		}

		/// <summary>
		/// Each row starts as Unsaved, shows Saving while its request runs, and ends as Saved or
		/// ErrorUnsaved.
		/// </summary>
		public enum SaveStatus
		{
			Saving,
			Saved,
			Unsaved,
			ErrorUnsaved
		}
	}

}
