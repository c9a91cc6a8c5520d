/*
 * Shows live data decoded from remote-control frames in a test panel. Init builds a RemoteReceiver
 * that calls UpdateRemote with each received buffer. Open resets the fields and chooses which
 * panels and buttons show, based on the remote's subtype, coding type and Id. It then starts the
 * receiver and locks the base panel's menu, and Close undoes both. UpdateRemote decodes each
 * buffer into the shared remote, fills the controls and passes the remote to RemoteReceivedUpdate.
 * Init must run before Open or Close, because both use receiver and basePanel.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;
using Nice.Systems;
using Nice.Systems.Remotes;
using Nice.Windows.Forms;
using Nice.Common.Utils;
using Nice.BluePC.IO;

namespace Nice.BluePC.Remotes.Controls {
	public partial class TestRemotePanel : RemoteFunctionPanel {
		private BasePanel basePanel;
		/// <summary>
		/// These flags remember the caller's choices so that Open can restore them after it has
		/// hidden or shown controls by remote type.
		/// </summary>
		private bool originalVisible = true;
		private bool channel1Visible = true;
		private bool channel2Visible = true;
		private bool channel3Visible = true;
		private bool channel4Visible = true;

		public delegate void RemoteReceivedDelegate(Remote r);
		private RemoteReceiver receiver;
		private RemoteReceivedDelegate remoteReceivedDelegate;
		/// <summary>
		/// Called only after a frame decodes with Code above zero, and it gets the same remote
		/// instance the panel displays.
		/// </summary>
		public RemoteReceivedDelegate RemoteReceivedUpdate {
			set { remoteReceivedDelegate = value; }
			get { return remoteReceivedDelegate; }
		}

		/// <summary>
		/// Counts failures whose BluePCException code is 1; it goes back to zero only after the
		/// third one has prompted the user.
		/// </summary>
		private int retry = 0;

		public TestRemotePanel() {
			InitializeComponent();

			// Clears the designer text, so the group field stays empty until a FlorRemote info
			// block is parsed.
			txtInfoGroup.Text = "";
		}

		[DefaultValue(true)]
		public bool OriginalVisible {
			set {
				originalVisible = value;
				lblOriginal.Visible = value;
				btnOriginal.Visible = value;
			}
			get { return originalVisible; }
		}

		[DefaultValue(true)]
		public bool Channel1Visible {
			set {
				channel1Visible = value;
				btn1.Visible = value;
			}
			get { return channel1Visible; }
		}

		[DefaultValue(true)]
		public bool Channel2Visible {
			set {
				channel2Visible = value;
				btn2.Visible = value;
			}
			get { return channel2Visible; }
		}

		[DefaultValue(true)]
		public bool Channel3Visible {
			set {
				channel3Visible = value;
				btn3.Visible = value;
			}
			get { return channel3Visible; }
		}

		[DefaultValue(true)]
		public bool Channel4Visible {
			set {
				channel4Visible = value;
				btn4.Visible = value;
			}
			get { return channel4Visible; }
		}

		/// <summary>
		/// Sets the receiver Interval before Open calls Start.
		/// </summary>
		public void Init(BasePanel basePanel, ApplicationData applicationData, Remote remote) {
			base.Init(basePanel.ParentBaseForm, applicationData, remote);

			receiver = new RemoteReceiver(this, applicationData, remote, new RemoteReceiver.RemoteReceivedDelegate(UpdateRemote));
			receiver.Interval = 1000;
			this.basePanel = basePanel;
		}

		public override void Open() {
			base.Open();
			txtCode.Text = "";
			txtRnd.Text = "";
			lblRND.Visible = txtRnd.Visible = remote is RollingCodeRemote;
			lblPriority.Visible = lblPriorityValue.Visible = remote is OneRemote;
			ExtraPanel.Visible = applicationData.ActivationKey.TXTest;

			FloDipPanel.Visible = remote.CodingType == CodingTypeEnum.FLO_DIP;

			// The Original button shows only for a FlorRemote when OriginalVisible is set. The
			// cast below expects such a remote to be a RollingCodeRemote, and the group panel
			// needs more than one channel.
			lblOriginal.Visible = btnOriginal.Visible = originalVisible && remote is FlorRemote;
			if (lblOriginal.Visible) {
				FlorInfoPanel.Visible = ((RollingCodeRemote) remote).ChannelsNumber > 1;
			} else {
				FlorInfoPanel.Visible = false;
			}
			btnOriginal.SelectedIndex = 0;

			lblProgrammable.Visible = btnProgrammable.Visible = remote is TransponderRemote;
			// Transponder remotes hide all four channel buttons; other remotes get back the
			// visibility set through the ChannelN properties.
			if (btnProgrammable.Visible) {
				btn1.Visible = btn2.Visible = btn3.Visible = btn4.Visible = false;
			} else {
				btn1.Visible = channel1Visible;
				btn2.Visible = channel2Visible;
				btn3.Visible = channel3Visible;
				btn4.Visible = channel4Visible;
			}

			// Buttons stay disabled until a frame with Code above zero enables them from
			// remote.Buttons.
			btn1.Enabled = false;
			btn2.Enabled = false;
			btn3.Enabled = false;
			btn4.Enabled = false;

			// For a FlorRemote with an info block, UpdateRemote may later override this
			// visibility.
			switch(remote.Id) {
				case "ERGO4":
				case "PLANO4":
				case "WM004G":
				case "WM080G":
				case "WM240C":
					lblInfoSun.Visible = btnInfoSun.Visible = true;
					break;
				default:
					lblInfoSun.Visible = btnInfoSun.Visible = false;
					break;
			}
			// Starts last, so UpdateRemote sees the final FlorInfoPanel visibility, which decides
			// whether group info is parsed.
			receiver.Start();
			basePanel.LockMenu();
		}

		public override void Close() {
			base.Close();
			receiver.Stop();
			basePanel.UnlockMenu();
		}

		public void UpdateRemote(byte[] buffer) {
			
			try {
				remote.Decode(buffer);
				// A Code of zero or less clears the frame fields but leaves the code, the buttons
				// and the switches as they were.
				if (remote.Code > 0) {
					txtCode.Text = "" + remote.VirtualCode;
					if (remote is RollingCodeRemote) {
						txtRnd.Text = "" + ((RollingCodeRemote)remote).Rnd;
						// A raw Rnd of 65535 is shown as OFF instead of the number.
						if(txtRnd.Text.Equals("65535")) {
							txtRnd.Text = "OFF";
						}
					}
					if (remote is OneRemote) {
						if (((OneRemote)remote).Certificate != 0) {
							CertPresentPanel.Visible = true;
						} else {
							CertPresentPanel.Visible = false;
						}
						txtFrameType.Text = "" + ((OneRemote)remote).FrameType;
						txtCertificate.Text = "" + ((OneRemote)remote).Certificate + "(" + ((OneRemote)remote).CertificateAsString + ")";
						txtMessage.Text = "" + ((OneRemote)remote).Message + "(" + ((OneRemote)remote).MessageAsString + ")";
						txtCertType.Text = "" + ((OneRemote)remote).CertificateType;
						lblPriorityValue.Text = "" + ((OneRemote)remote).Priority;
						txtCertificatePriority.Text = "" + ((OneRemote) remote).CertificatePriority;
						cbRepeater.Checked = ((OneRemote)remote).RepeaterEnabled;
					} else {
						//Se il telecomando non è un ONE non è previsto. Non possiede il campo certificato ne il campo messaggio.
						CertPresentPanel.Visible = false;
					}
					if (remote.CodingType == CodingTypeEnum.FLO_DIP) {
						// Each of the low ten bits of Code drives one switch. For example, Code
						// 0x205 sets bits 0, 2 and 9, so sw1, sw3 and sw10 show ON.
						sw1.SelectedIndex = ((remote.Code & 0x1) == 0x0) ? 0 : 1;
						sw2.SelectedIndex = ((remote.Code & 0x2) == 0x0) ? 0 : 1;
						sw3.SelectedIndex = ((remote.Code & 0x4) == 0x0) ? 0 : 1;
						sw4.SelectedIndex = ((remote.Code & 0x8) == 0x0) ? 0 : 1;
						sw5.SelectedIndex = ((remote.Code & 0x10) == 0x0) ? 0 : 1;
						sw6.SelectedIndex = ((remote.Code & 0x20) == 0x0) ? 0 : 1;
						sw7.SelectedIndex = ((remote.Code & 0x40) == 0x0) ? 0 : 1;
						sw8.SelectedIndex = ((remote.Code & 0x80) == 0x0) ? 0 : 1;
						sw9.SelectedIndex = ((remote.Code & 0x100) == 0x0) ? 0 : 1;
						sw10.SelectedIndex = ((remote.Code & 0x200) == 0x0) ? 0 : 1;
					}

					btn1.Enabled = remote.Buttons[0];
					btn2.Enabled = remote.Buttons[1];
					btn3.Enabled = remote.Buttons[2];
					btn4.Enabled = remote.Buttons[3];

					btnOriginal.SelectedIndex = remote.IsOriginal() ? 1 : 0;

					lblProgrammable.Visible = btnProgrammable.Visible = remote is TransponderRemote;

					if (btnProgrammable.Visible) {
						btnProgrammable.SelectedIndex = ((TransponderRemote)remote).IsProgrammable ? 1 : 0;
					}

					if (remote is TransponderRemote) {
						if (((TransponderRemote)remote).IsProgrammable) {
							remote.Image = "mocardp.jpg";
						} else {
							remote.Image = "mocard.jpg";
						}
					}

					if (RemoteReceivedUpdate != null) {
						RemoteReceivedUpdate(remote);
					}
				} else {
					txtFrameType.Text = "";
					txtCertificate.Text = "";
					txtMessage.Text = "";
				}
				// Runs whether or not Code was valid. It reads indexes up to 5, so Info needs at
				// least six bytes.
				if (remote is FlorRemote) {
					if (FlorInfoPanel.Visible) {
						byte[] group = ((FlorRemote) remote).Info;
						if (group != null) {
							// When the first two bytes match and are non-zero, a single group or a
							// range is shown. For example, {3,3,0,0,5,5} gives "3..5" and
							// {3,3,0,0,3,3} gives "3".
							if ((group[0] == group[1]) && (group[0] != 0) && ((group[1] != 0))) {
								if ((group[4] == group[0]) && (group[5] == group[1])) {
									txtInfoGroup.Text = "" + group[0];
								} else {
									txtInfoGroup.Text = ""+group[0] + ".." + group[4];
								}
								// A group[2] of 208 selects index 0 (labelled ON) and 205 selects
								// index 1 (OFF); any other value hides the control.
								if (group[2] != 0) {
									if (group[2] == 208 || (group[2] == 205)) {
										btnInfoSun.Visible = lblInfoSun.Visible = true;
										if (group[2] == 208) {
											btnInfoSun.SelectedIndex = 0;
										} else {
											btnInfoSun.SelectedIndex = 1;
										}
									} else {
										btnInfoSun.Visible = lblInfoSun.Visible = false;
									}
								} else {
									btnInfoSun.Visible = lblInfoSun.Visible = false;
								}
							} else {
								// Otherwise the non-zero bytes among the first six are joined with
								// commas and the trailing comma is dropped. For example,
								// {1,0,4,0,0,0} gives "1,4".
								string str = "";
								for (int i = 0; i < 6; i++) {
									if (group[i] != 0) {
										str += group[i] + ",";
									}
								}
								if (str.Length > 0) {
									str = str.Substring(0, str.Length - 1);
								}
								txtInfoGroup.Text = str;
								btnInfoSun.Visible = lblInfoSun.Visible = false;
							}
							// With the TXTest key, the whole array is appended in decimal.
							if (applicationData.ActivationKey.TXTest) {
								txtInfoGroup.Text += " (" + StringUtils.getArrayAsStringDecimal(group) + ")";
							}
						} else {
							txtInfoGroup.Text = "";
							btnInfoSun.Visible = lblInfoSun.Visible = false;
						}
					}
				}
			} catch (Exception ex) {
				// Any other exception is dropped without notice. The third code-1 error stops the
				// receiver and asks the user: OK restarts it, Cancel leaves it stopped, and the
				// count resets either way.
				byte errorCode = 0;
				if (ex is BluePCException) {
					errorCode = ((BluePCException)ex).ErrorCode;
				}
				if (errorCode == 1) {
					retry ++;
					if ((retry ) == 3) {
						receiver.Stop();
					if (baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OKCancel,
						ModuleResources.connection_error + "(" + ex.Message + "). " + ModuleResources.retry) == DialogResult.OK) {
							receiver.Start();
						}
						retry = 0;
					}
				}
			} finally {
				// Runs after every call, including failed ones, so the control changes are
				// repainted at once.
				this.Refresh();
				Application.DoEvents();
			}
		}
	}
}
