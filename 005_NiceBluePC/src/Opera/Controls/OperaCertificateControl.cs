/*
 * Entry for a nine-digit certificate number split over three three-digit masked boxes. Filling a
 * box moves focus to the next, Enter in any box raises InsertCertificate, and leaving the control
 * parses the boxes into the certificate field and raises PropertyChanged. An all-zero entry is
 * kept internally as NULL_CERT, and the setter turns NULL_CERT back into zeros for display.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nice.Windows.Forms;

namespace Nice.BluePC.Opera.Controls {
	public partial class OperaCertificateControl : UserControl, INotifyPropertyChanged {

		#region Fields

		private const int		NULL_CERT = 250539758;

		private int				certificate;

		private EventHandler	insertCertificate;

		#endregion

		#region Construction / Initialization

		public OperaCertificateControl() {
			InitializeComponent();

			this.txtCert1.GotFocus += new EventHandler(txtCert_GotFocus);
			this.txtCert2.GotFocus += new EventHandler(txtCert_GotFocus);
			this.txtCert3.GotFocus += new EventHandler(txtCert_GotFocus);
		}

		private void txtCert_GotFocus(object sender, EventArgs e) {
			((TextBoxBase)sender).SelectAll();
		}

		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Notifica la proprietà indicata.
		/// </summary>
		/// <param name="info">Proprietà modificata</param>
		protected void NotifyPropertyChanged(String info) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}

		#endregion

		#region EventHandlers

		public EventHandler InsertCertificate {
			get { return this.insertCertificate; }
			set { this.insertCertificate = value; }
		}


		/// <summary>
		/// Wired to all three boxes; character 13 is Enter.
		/// </summary>
		private void txtCert1_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == (char)13) {
				OnInsertCertificate(sender, e);
			}
		}

		#endregion

		#region Eventhandler

		private void OnInsertCertificate(object sender, EventArgs e) {
			if (InsertCertificate != null) {
				InsertCertificate(sender, e);
			}
		}

		#endregion

		/// <summary>
		/// Controlla se il certificato è valido.
		/// </summary>
		public bool IsValid() {
			// Example: "012", "345", "678" parse to 12345678, inside 1000 to 268435455, so valid.
			// If any box lacks three characters or the parse fails, result stays -1 and is
			// invalid; all zeros become NULL_CERT, which lies inside the range.
			Int32 result = -1;
			if (txtCert1.Text.Length == 3 && txtCert2.Text.Length == 3 && txtCert3.Text.Length == 3) {
				try {
					result = Int32.Parse(txtCert1.Text + txtCert2.Text + txtCert3.Text);
				} catch {
					result = -1;
				}
			}

			if (result == 0) {
				result = NULL_CERT;
			}

			if ((result < 1000) || (result > 268435455)) {
                return false;
			}

			return true;
		}

		private void txtCert1_TextChanged(object sender, EventArgs e) {
			if (txtCert1.Text.Length == 3) {
				this.txtCert2.Select();
			}
		}

		private void txtCert2_TextChanged(object sender, EventArgs e) {
			if (txtCert2.Text.Length == 3) {
				this.txtCert3.Select();
			}
		}

		/// <summary>
		/// Imposta il focus sul controllo.
		/// </summary>
		public new void Select() {
			// Declared new, so this runs only when called through an OperaCertificateControl
			// reference; a call through Control does not move focus to the first box.
			base.Select();
			this.txtCert1.Select();
		}

		protected override void OnLeave(EventArgs e) {
			base.OnLeave(e);

			ParseValue();
		}

		protected override void OnValidating(CancelEventArgs e) {
			base.OnValidating(e);

			// Uses the value parsed on leave; nine digits can reach 999999999, so larger numbers
			// are refused here and cancelling keeps focus in the control.
			if (certificate > 268435455) {
				ApplicationData.GetInstance().ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.error_cert_value);
				e.Cancel = true;
			}
		}

		private void ParseValue() {
			Int32 result = -1;
			if (txtCert1.Text.Length == 3 && txtCert2.Text.Length == 3 && txtCert3.Text.Length == 3) {
				try {
					result = Int32.Parse(txtCert1.Text + txtCert2.Text + txtCert3.Text);
				} catch {
					result = -1;
				}
			}

			// The second test stops a parsed 0 from counting as a change when NULL_CERT is already
			// stored, since both mean an all-zero entry.
			if (result != this.certificate && !(result == 0 && this.certificate == NULL_CERT)) {
				this.certificate = result;
				if (certificate == 0) {
					certificate = NULL_CERT;
				}

				NotifyPropertyChanged("Certificate");
			}
		}

		/// <summary>
		/// Indica il numero indedificato del certificato.
		/// </summary>
		public int Certificate {
			get {
                // Reading re-parses the boxes first, so a read can raise PropertyChanged.
                ParseValue();

				return this.certificate;
			}
			set {
				if (this.certificate != value) {
					this.certificate = value;
					if (this.certificate == NULL_CERT) {
						this.certificate = 0;
					}

					// Example: 5 pads to "000000005" and fills the boxes with "000", "000" and
					// "005".
					String temp = this.certificate.ToString();
					temp = temp.PadLeft(9, '0');
					this.txtCert1.Text = temp.Substring(0, 3);
					this.txtCert2.Text = temp.Substring(3, 3);
					this.txtCert3.Text = temp.Substring(6, 3);

					Invalidate();

					NotifyPropertyChanged("Certificate");
				}
			}
		}

		/// <summary>
		/// Shared Click handler of all three boxes, matching the select-all on focus.
		/// </summary>
		private void txtCert1_Click(object sender, EventArgs e) {
			((TextBoxBase)sender).SelectAll();
		}
	}
}
