using System;
using System.Data;
using System.Windows.Forms;
using Nice.Systems;
using Nice.Systems.Remotes;

namespace Nice.BluePC.ControlUnits
{
	/// <summary>Mostra la finestra di selezione della famiglia di telecomandi durante l'inserimento dei codici su FLOW</summary>
	public partial class SelectRemoteFamilyForm : Form
	{
		/// <summary>
		/// Stays false unless the controller is an Opera unit; it must be set before
		/// SelectedCodingType, which uses it to choose OPERA or OPERA_868.
		/// </summary>
		bool isOpera868;

		/// <summary>Inizializza la classe</summary>
		/// <param name="applicationData">Il riferimento al DataAccessManager</param>
		/// <param name="controller">Il riferimento alla CU</param>
		/// <param name="selectedCoding">Tipo di codifica dei telecomandi</param>
		public SelectRemoteFamilyForm(ApplicationData applicationData, CUController controller, CodingTypeEnum selectedCoding)
		{
			InitializeComponent();
			DataTable remotesFamiliesTable = applicationData.DataAccessManager.GetRemotesFamiliesList();

			// A locked client is passed on as touch screen use when filtering the compatible
			// families.
			bool isTouchScreen = applicationData.Client.IsLocked();

			if (controller is Nice.BluePC.ControlUnits.Opera.OperaCUController)
				isOpera868 = ((Opera.OperaCUController)controller).Is868;

			DataTable temp = RemotesFactory.getCompatibleFamily(((Device)controller.CurrentSettings.SelectedCU).CodingType, isOpera868, remotesFamiliesTable, isTouchScreen);

			// SelectedValue is the Id column, matched against the family codes below.
			cbRemoteFamily.ValueMember = "Id";
			cbRemoteFamily.DisplayMember = "Description";
			cbRemoteFamily.DataSource = temp;

			// None means use the selected unit's own coding.
			if (selectedCoding == CodingTypeEnum.None)
				SelectedCodingType = ((Device)controller.CurrentSettings.SelectedCU).CodingType;
			else
				SelectedCodingType = selectedCoding;
		}

		/// <summary>Ottiene o imposta il tipo di codifica dei telecomandi selezionato</summary>
		public CodingTypeEnum SelectedCodingType
		{
			get
			{
				// A null or non-string value gives None.
				switch (cbRemoteFamily.SelectedValue as string)
				{
					case "BIO":
						return CodingTypeEnum.BiDi;
					case "FLO":
						return CodingTypeEnum.Floor;
					case "FLOR":
						return CodingTypeEnum.Flor;
					case "OPERA":
					// Both Opera families give one coding type; the setter tells them apart with
					// isOpera868.
					case "OPERA_868":
						return CodingTypeEnum.Opera;
					case "MOON":
						return CodingTypeEnum.SMXI;
					case "SMILO":
						return CodingTypeEnum.SMXS;
					case "ERGO":
					case "OBVIVAN":
					case "PLANO":
					case "VERY":
						return CodingTypeEnum.Other;
					default:
						return CodingTypeEnum.None;
				}
			}
			set
			{
				try
				{
					// Other and None have no case here and select the first family.
					switch (value)
					{
						case CodingTypeEnum.BiDi:
							cbRemoteFamily.SelectedValue = "BIO";
							break;
						case CodingTypeEnum.Floor:
							cbRemoteFamily.SelectedValue = "FLO";
							break;
						case CodingTypeEnum.Flor:
							cbRemoteFamily.SelectedValue = "FLOR";
							break;
						case CodingTypeEnum.Opera:
							if (isOpera868 == false)
								cbRemoteFamily.SelectedValue = "OPERA";
							else
								cbRemoteFamily.SelectedValue = "OPERA_868";
							break;
						case CodingTypeEnum.SMXI:
							cbRemoteFamily.SelectedValue = "MOON";
							break;
						case CodingTypeEnum.SMXS:
							cbRemoteFamily.SelectedValue = "SMILO";
							break;
						default:
							cbRemoteFamily.SelectedIndex = 0;
							break;
					}
				}
				catch (Exception)
				{
					// Any failure falls back to the first family.
					cbRemoteFamily.SelectedIndex = 0;
				}
			}
		}

		/// <summary>Ottiene la famiglia dei telecomandi selezionata</summary>
		public string SelectedRemoteFamily
		{
			get
			{
				return (string)cbRemoteFamily.SelectedValue;
			}
		}
	}
}
