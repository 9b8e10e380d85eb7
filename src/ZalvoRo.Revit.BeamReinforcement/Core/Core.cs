/*
 * Central runner shared by the ribbon commands: each command fills Action, ActionParam and UiApp,
 * then calls Start. Start runs StartProtected behind a license check. StartProtected sets up
 * culture and app-domain data and checks that the required families are present. It then opens a
 * transaction group and a transaction, dispatches on Action to the reinforcement creator or a
 * dialog, and records analytics. PostCommandActions then commits everything and merges it into one
 * undo step when Result is Succeeded, or rolls it all back otherwise. The open transaction is also
 * published through GlobalTransaction.Transaction.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ZalvoRo.CommonControls.LoadFamilies;
using ZalvoRo.DataAnalytics.GoogleAnalytics;
using ZalvoRo.Geometry;
using ZalvoRo.Licensing;
using ZalvoRo.Revit.Extentions.InsertElements;
using ZalvoRo.Revit.FramingExtensions4D;
using ZalvoRo.Revit.ReinforcementTools;
using ZalvoRo.Revit.ReinforcementTools.ReinforcementCreator.BeamTools;
using ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters;
using ZalvoRo.Revit.ReinforcementTools.RebarHost;
using ZalvoRo.Revit.ReinforcementTools.Enums;
using ZalvoRo.Revit.ReinforcementTools.Services;
using ZalvoRo.Revit.ReinforcementTools.View.Beam;
using ZalvoRo.Survey.BusinessLogic;
using ZalvoRo.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.Model.Beam;
using ZalvoRo.Repository.Repositories.Implementations;
using Ac.Products;
using Ac.WpfControls;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using ZalvoRo.Utilities.AppDomainUtils;
using Ac.Mui;


namespace ZalvoRo.Revit.BeamReinforcement.Core
{
	internal partial class Core
	{	
		#region Properties
		/// <summary>
		/// Command name chosen by the caller. It selects the dispatch case, names the transaction
		/// and the undo entry, and labels analytics, and OnCommandStarting may overwrite it.
		/// </summary>
		public string Action;
		public string ActionParam;
		public UIApplication UiApp;
		/// <summary>
		/// Outcome returned to Revit, which also decides whether PostCommandActions commits or
		/// rolls back.
		/// </summary>
		public Result Result;
		#endregion Properties

		#region Variables
		/// <summary>
		/// Built in OnCommandStarting, so it exists only after that method has run to the end.
		/// </summary>
		BeamReinforcementCreator _beamReinforcementCreator;
		/// <summary>
		/// Inner transaction opened inside _transactionGroup; the catch in StartProtected rolls it
		/// back when an exception is thrown.
		/// </summary>
		Transaction _transaction;
		TransactionGroup _transactionGroup;
		#endregion Variables

		#region Commands
		public void Start()
		{		
			// StartProtected is passed to the licensing helper together with the beam
			// reinforcement license check.
			LicencingValidation.StartIfValid(
				StartProtected,
				Licenses.CheckForBeamReinforcementLicense
			);
		}

		public void StartProtected()
		{		
			// The help address comes from cEHelp.GetHelpURL, so the same priority order applies
			// here.
			ConfigAppDomain.InitAppDomain(Localization.Language, Properties.Resources.ApplicationData_ProductF20, Properties.Resources.ApplicationData_SubProductF20, Commands.cEHelp.GetHelpURL(), CurrentComponent.Component.DisplayName);
			ConfigAppDomain.SetComponentName(CurrentComponent.Component.Definition.Name);
			ZalvoRo.Revit.Extentions.Common.Culture.CultureUtils.SetUiCulture(CurrentPackage.InstalledPackage.Language);
			GlobalToolHelper.ToolType = ToolType.Beam;

			// When the rebar shape family is missing, the user may load the shapes, but the run
			// still ends as Cancelled and must be started again. No transaction is open yet at
			// this point, so there is nothing to undo.
			if (!OptionProvider.IsRebarShapeFamilyLoaded(UiApp.ActiveUIDocument.Document))
			{
				if (MessageGenerator.ShowFamilyWarning() == TaskDialogResult.Yes)
				{
					MessageGenerator.PromptToLoadShapes(UiApp);
				}
				this.Result = Result.Cancelled;
				return;
			}

			// May redirect Action to cLoadFamilies or cancel the run. A cancel returns before any
			// transaction exists, which is why this early return can skip PostCommandActions.
			this.OnCommandStarting();
			if (this.Result == Result.Cancelled)
			{
				return;
			}

			try
			{
				this.SetExecutor();

				// An Action with no matching case does nothing and leaves Result unchanged.
				switch (this.Action)
				{
					case "cBeamReinforcementConfigurator":
						BeamReinforcementView.ShowForm(UiApp, Localization.GetString("labelBeamReinforcementConfigurations", "Beam Reinforcement Configurations"), null, showWindow: true, useInputFromView: false, OwnerProperty.None);						
						break;
					case "cCreateBeamReinforcement":
						Result = _beamReinforcementCreator.CreateBeamReinforcement();
						break;
					case "cDeleteBeamReinforcement":
						Result = _beamReinforcementCreator.DeleteBeamReinforcement();
						break;
					case "cModifyBeamReinforcement":
						Result = _beamReinforcementCreator.ModifyBeamReinforcement();
						break;
					case "cUpdateBeamReinforcement":
						Result = _beamReinforcementCreator.UpdateBeamReinforcement();
						break;
					case "cPartialUpdateBeamReinforcement":
						Result = _beamReinforcementCreator.PartialUpdateBeamReinforcement();
						break;
					case "cUpdateByBeamLinkReinforcement":
						Result = _beamReinforcementCreator.UpdateByBeamLinkReinforcement(false);
						break;
					case "cConfigurePaths":
						new ConfigurePathsShower().SetHelpUrl(Commands.cEHelp.GetHelpURL()).ShowDialog();
						break;
					case "cLoadFamilies":
						// Passes the transaction opened in OnCommandStarting, so family loading
						// happens inside the same group.
						LoadFramingTypesFromLibraryService loadFramingTypesFromLibraryService = LoadFamiliesAndSchedulesConstructor(_transaction, this.UiApp);
						Result = loadFramingTypesFromLibraryService.LoadFamiliesFromLibrary(false);
						break;
					case "cBeamLink":
						Result = LinkHostObjectLayers.ShowBeamLinkWindow(UiApp.ActiveUIDocument, Localization.GetString("cBeamLink"), RebarHostTypesConfig.GetAllLinkInfo);
						break;
				}

				// Skipped when Action is blank or equals "default".
				if (!string.IsNullOrWhiteSpace(this.Action) && this.Action != "default")
				{
					Ga4Helper.SendCommandEventToGa(Localization.GetString(this.Action), Result.ToString(), "None");
				}				
			}
			catch (Exception ex)
			{
				// Failed, so PostCommandActions rolls the group back instead of assimilating it.
				Result = Result.Failed;
				// Rolled back here so that PostCommandActions finds no started transaction to
				// commit.
				if (_transaction.GetStatus() == TransactionStatus.Started)
				{
					_transaction.RollBack();
				}
                MessageBox.Show(ex.ToString(), ConfigAppDomain.GetComponentName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Runs on both the success path and the failure path, so the transaction group is
				// closed either way.
				PostCommandActions();
				SurveyHelper.InitializeSurvey();
            }
			// Sends the queued analytics events; it is reached after the catch handles the
			// exception.
			Ga4Helper.SendEvents();
		}

		#region Starting and Post Commands

		/// <summary>
		/// Prepares a run: checks for a concrete framing family, sets the shared tolerance and unit
		/// prefix, builds the creator, then opens the group and the transaction in that order. The
		/// transaction must sit inside the group for Assimilate to merge it into one undo entry.
		/// </summary>
		void OnCommandStarting()
		{
			if (!OptionProvider.IsConcreteStructuralFamilyLoaded(UiApp.ActiveUIDocument.Document, BuiltInCategory.OST_StructuralFraming))
			{
				if (MessageGenerator.ShowStructuralFamilyWarning(Category.GetCategory(UiApp.ActiveUIDocument.Document, BuiltInCategory.OST_StructuralFraming)?.Name, "beams") == TaskDialogResult.Yes)
				{
					// Agreeing replaces the requested command with family loading, so the original
					// action is not run in this call.
					Action = "cLoadFamilies";
				}
				else
				{
					// A cleared Action with a Cancelled result makes StartProtected return before
					// dispatch.
					Action = "";
					Result = Result.Cancelled;
					return;
				}
			}

			InitializeGlobalVariables();
			InitalizeLibraryTypeByMetricImperial(this.UiApp.ActiveUIDocument.Document);

			_beamReinforcementCreator = new BeamReinforcementCreator(this.UiApp);

			new IntegerUpDown();

			//Start Ga event
			InitializeGA();

			//Revit Transaction
			_transactionGroup = new TransactionGroup(UiApp.ActiveUIDocument.Document);
			// Opened before the transaction so that the transaction falls inside the group.
			_transactionGroup.Start(CurrentComponent.Component.DisplayName);
			
			_transaction = new Transaction(UiApp.ActiveUIDocument.Document);
			_transaction.Start(this.Action);
			// Shared static handle: other code can reach or replace the transaction through it, so
			// PostCommandActions checks it separately from _transaction.
			GlobalTransaction.Transaction = _transaction;

			RemoveOutsideOfHostWaring();
		}

		/// <summary>
		/// Closes the run. The transaction is committed or rolled back according to Result. On
		/// success the group is renamed to the localized Action and assimilated into one undo
		/// entry; otherwise the whole group is rolled back. Each step swallows its exceptions, so
		/// the cleanup does not throw into Start's finally.
		/// </summary>
		void PostCommandActions()
		{
			try
			{
				try
				{
					if ((this._transaction != null) && (this._transaction.GetStatus() == TransactionStatus.Started))
					{
						if (Result == Result.Succeeded)
						{
							this._transaction.Commit();
						}
						else
						{
							this._transaction.RollBack();
						}
					}
				}
				catch {}

				if (Result == Result.Succeeded)
				{
					_transactionGroup.SetName(Localization.GetString(this.Action));
					try
					{
						if ((this._transaction != null) && (this._transaction.GetStatus() == TransactionStatus.Started))
						{
							this._transaction.Commit();
						}
						// The shared transaction may not be _transaction, so it is committed too
						// before the group is assimilated.
						if ((GlobalTransaction.Transaction != null) && (GlobalTransaction.Transaction.GetStatus() == TransactionStatus.Started))
						{
							GlobalTransaction.Transaction.Commit();
						}
					}
					catch {}
					_transactionGroup.Assimilate();
				}
				else
				{
					try
					{
						if (_transaction.GetStatus() == TransactionStatus.Started)
						{
							_transaction.RollBack();
						}
						if (GlobalTransaction.Transaction.GetStatus() == TransactionStatus.Started)
						{
							GlobalTransaction.Transaction.RollBack();
						}
					}
					catch
					{
					}
					_transactionGroup.RollBack();
				}
			}
			catch {}
		}

		/// <summary>
		/// Builds the family-loading service from the library server address and an icon. It points
		/// the service's local database at the roaming AppData folder, for example
		/// %APPDATA%\&lt;product folder&gt;\Reinforcement &amp; Structural Families, where the
		/// product folder name comes from the resources.
		/// </summary>
		public LoadFramingTypesFromLibraryService LoadFamiliesAndSchedulesConstructor(Transaction transaction, UIApplication uiApp)
		{
			string latestServerVersion = "https://api.vendor.example/v1/integrations/partner/PRC_PC/sample-libraries";

			Uri urlLogo = new Uri("pack://application:,,,/Ac.Revit.SmartDetails;component/Resources/SmartConnections16.png", UriKind.RelativeOrAbsolute);

			LoadFramingTypesFromLibraryService loadFamilies = new LoadFramingTypesFromLibraryService(uiApp, transaction, latestServerVersion, urlLogo);
			loadFamilies.RemoveYearAndMetricSystemFromDisplayNameStart();
			string pathWithFolder;
			string folderApplicationDataAll = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string globalFolderName = Properties.Resources.ApplicationData_ProductF20;
			pathWithFolder = Path.Combine(folderApplicationDataAll, globalFolderName, "Reinforcement & Structural Families");
			loadFamilies.SetPathToFamilyLibraryDatabase(pathWithFolder);
			return loadFamilies;
		}

		void InitializeGlobalVariables()
		{
			//Needed for line intersections
			LineUtils.ShortCurveTolerance = this.UiApp.Application.ShortCurveTolerance;
		}

		/// <summary>
		/// Sets the shared configuration prefix from the document's display units: Imperial for
		/// imperial documents, Metric for any other unit system. A null document leaves the
		/// previous prefix in place.
		/// </summary>
		void InitalizeLibraryTypeByMetricImperial(Document doc)
		{
			if (doc != null)
			{
				if (doc.DisplayUnitSystem == DisplayUnit.IMPERIAL)
				{
					GLOBAL_PARAMETERS.CONF_PREFIX = "Imperial";
				}
				else
				{
					GLOBAL_PARAMETERS.CONF_PREFIX = "Metric";
				}				
			}
		}

		void RemoveOutsideOfHostWaring()
		{
			// Installs RebarHostWarningRemoval as the failures preprocessor, so failures raised
			// while this transaction commits pass through that class.
			FailureHandlingOptions failOpt = _transaction.GetFailureHandlingOptions();
			failOpt.SetFailuresPreprocessor(new RebarHostWarningRemoval());
			_transaction.SetFailureHandlingOptions(failOpt);
		}

		/// <summary>
		/// A failure while collecting the user, version or package data is swallowed, so analytics
		/// setup does not stop the command.
		/// </summary>
		void InitializeGA()
		{
			try
			{
				var User_id = UiApp.Application.LoginUserId;
				var Measurement_Id = "<GA4_MEASUREMENT_ID>";
				var API_Key = "<GA4_API_SECRET>";
				var Source_Platform = CurrentPackage.InstalledPackage.Name;
				var AppVersion = UiApp.Application.VersionNumber;
				var package = CurrentPackage.Package.VersionMinor.ToString();

				Ga4Helper.InitializeGA4Tracking(User_id, Measurement_Id, API_Key, AppVersion, Source_Platform, package);
			}
			catch { }
		}

		#endregion Starting and Post Commands

		#endregion Commands
	}
}
