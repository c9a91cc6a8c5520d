/*
 * Drives a DNP device by hand from a test form. UpdateDevice reads the four address boxes and
 * builds a DNPDeviceManager bound to the source address, then opens its DMP and DEP clients on a
 * T4Device at the destination address. Every send and read handler works through that shared
 * deviceManager, so UpdateDevice must have run first; the constructor calls it, and the address
 * boxes' Validated events call it again. DMP requests are composed in requestPanel and replies are
 * shown in responsePanel. Every DMP packet sent or received, and every DEP packet written, is
 * prepended to a bound log grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nice.Systems.Protocols.DNP;
using Nice.Windows.Controls;
using Nice.Common.Log;
using Nice.Common.Utils;
using Nice.Systems.Protocols.DNP.Profiles;




namespace Nice.BluePC
{
    public partial class DMPTestForm : Form
    {
        public static byte[] TEST_BUFFER = new byte[] { 0x0D, 0x01, 0x02, 0x01, 0x04, 0x08, 0x06, 0x08, 0x00, 0x0B, 0x99, 0x00, 0x00, 0x92, 0x0D };

        /// <summary>
        /// The addresses applied by the last successful UpdateDevice; niceButton5_Click also reads
        /// destAddress to open its own device.
        /// </summary>
        private DNPAddress srcAddress;
        private DNPAddress destAddress;

        /// <summary>
        /// Data sources for gvDmpLog and gvDepLog; items are always inserted at index 0, so the
        /// grids show the newest packet first.
        /// </summary>
        BindingList<DMPPacket> dmpLog;
        BindingList<DEPPacket> depLog;

        /// <summary>
        /// Supplies Client.DNPManager, which each new DNPDeviceManager is built on.
        /// </summary>
        ApplicationData applicationData;
        DNPDeviceManager deviceManager;


        /// <summary>
        /// Lines up by position with the three comboBox1 items, because
        /// comboBox1_SelectedIndexChanged indexes this array with SelectedIndex; adding a combo
        /// item without a packet here makes that lookup throw.
        /// </summary>
        private DMPPacket[] TEST_PACKETS = new DMPPacket[] {
            new DMPPacket(ProfileTypeEnum.General, 0x0B, DMPFlagsEnum.Mask,0,new byte[]{}),
            new DMPPacket(ProfileTypeEnum.Wireless, 0x26, DMPFlagsEnum.Flag7 | DMPFlagsEnum.Flag5 | DMPFlagsEnum.Flag4 | DMPFlagsEnum.Flag3 | DMPFlagsEnum.Flag0, 0, new byte[]{ 0xFF}),
            new DMPPacket(ProfileTypeEnum.Wireless, 0x25, DMPFlagsEnum.Mask, 0, new byte[]{0x00, 0x01})
        };

        /// <summary>
        /// InitializeComponent must come first so the controls exist, and InitBindings must run
        /// before anything is logged.
        /// </summary>
        public DMPTestForm(ApplicationData applicationData)
        {
            InitializeComponent();

            this.applicationData = applicationData;

            InitBindings();

            DMPPacket packet = new DMPPacket(ProfileTypeEnum.General, 0x0B, DMPFlagsEnum.Mask, 0, new byte[] {});

            UpdateRequestPanel(packet);

            txtSrc.Text = "1";
            txtSrcInterface.Text = "4";

            // These values replace the designer defaults for the destination boxes before
            // UpdateDevice parses them; setting Text does not raise Validated, hence the explicit
            // call below.
            txtDest.Text = "255";
            txtDestInterface.Text = "255";


            UpdateDevice();

        }
        
        
        /// <summary>
        /// Creates both logs as read-only BindingLists and binds them to the grids.
        /// </summary>
        private void InitBindings()
        {
            depLog = new BindingList<DEPPacket>();
            depLog.AllowEdit = false;

            dmpLog = new BindingList<DMPPacket>();
            dmpLog.AllowEdit = false;


            // Turned off before DataSource is set, so the grid shows only the designer columns,
            // which map to packet properties through DataPropertyName.
            gvDepLog.AutoGenerateColumns = false;
            gvDepLog.DataSource = depLog;

            gvDmpLog.AutoGenerateColumns = false;
            gvDmpLog.DataSource = dmpLog;
        }

        /// <summary>
        /// Copies the request panel's fields into a new packet, sends it and shows the reply; any
        /// exception from building, writing or reading is appended to textBox1 instead of escaping
        /// the click handler.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                DMPPacket request = new DMPPacket(requestPanel.Profile, requestPanel.Command,requestPanel.Flags , requestPanel.Sequence,  requestPanel.Data);

                DMPPacket result = SendDMPCommand(request);
                

                UpdateResponsePanel(result);
            }

            catch (Exception ex)
            {
                textBox1.Text += ex.Message + Console.Out.NewLine;
            }



        }

        /// <summary>
        /// A null result resets the panel to General profile, zero fields and empty data, so a
        /// failed read does not leave a stale reply on screen.
        /// </summary>
        private void UpdateResponsePanel(DMPPacket result)
        {
            if (result != null)
            {
                responsePanel.Profile = result.Profile;
                responsePanel.Command = result.Command;
                responsePanel.Flags = result.Flags;
                responsePanel.Sequence = result.Sequence;
                responsePanel.Data = result.Data;
            }
            else
            {
                responsePanel.Profile = ProfileTypeEnum.General;
                responsePanel.Command = 0;
                responsePanel.Flags = 0;
                responsePanel.Sequence = 0;

                responsePanel.Data = new byte[] { };
            }

        }


        /// <summary>
        /// Same shape as UpdateResponsePanel, but fills the editable request side; used at start-up
        /// and when a test packet is picked.
        /// </summary>
        private void UpdateRequestPanel(DMPPacket request)
        {
            if (request != null)
            {
                requestPanel.Profile = request.Profile;
                requestPanel.Command = request.Command;
                requestPanel.Flags = request.Flags;
                requestPanel.Sequence = request.Sequence;
                requestPanel.Data = request.Data;
            }
            else
            {
                requestPanel.Profile = ProfileTypeEnum.General;
                requestPanel.Command = 0;
                requestPanel.Flags = 0;
                requestPanel.Sequence = 0;
                requestPanel.Data = new byte[] { };
            }
        }



        /// <summary>
        /// Rebuilds the connection whenever an address changes.
        /// </summary>
        private void UpdateDevice()
        {

            // All four byte.Parse calls run before the old manager is closed, so bad text leaves
            // the current connection untouched. For example, "300" raises OverflowException and
            // "abc" raises FormatException; txtSrc_Validated catches both.
            DNPAddress newSrcAddress = new DNPAddress(byte.Parse(txtSrc.Text), byte.Parse(txtSrcInterface.Text));
            DNPAddress newDestAddress = new DNPAddress(byte.Parse(txtDest.Text), byte.Parse(txtDestInterface.Text));

            if (deviceManager !=null)
            {
                deviceManager.Close();
            }

            srcAddress = newSrcAddress;
            destAddress = newDestAddress;
            

            // The manager is tied to the source address; the destination only enters through the
            // T4Device opened below.
            deviceManager = new DNPDeviceManager(applicationData.Client.DNPManager, srcAddress);

            deviceManager.Open();

            
            T4Device device = new T4Device();
            device.Address = destAddress;


            deviceManager.DMPClient.Open(device);
            deviceManager.DEPClient.Open(device);

        }

        /// <summary>
        /// Closes the manager when the form closes.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            deviceManager.Close();
        }


        /// <summary>
        /// Logs the request, writes it, then reads one reply and logs that too; AddToDMPLog skips
        /// null, so a null reply is returned without a log row.
        /// </summary>
        private DMPPacket SendDMPCommand(DMPPacket dmp)
        {   
            AddToDMPLog(dmp);

            deviceManager.DMPClient.Write(dmp);

            dmp = deviceManager.DMPClient.Read();


            AddToDMPLog(dmp);

            return dmp;
        }

        /// <summary>
        /// Prepending keeps newest-first order; ClearSelection stops the grid from highlighting a
        /// row after the insert.
        /// </summary>
        private void AddToDMPLog(DMPPacket dmp)
        {
            if (dmp != null)
            {
                dmpLog.Insert(0, dmp);
                gvDmpLog.ClearSelection();


            }
        }

        /// <summary>
        /// A single read that updates both the response panel and the log; exceptions from Read
        /// propagate to DMPTimer_Tick.
        /// </summary>
        private DMPPacket ReceiveDMPCommand()
        {

            DMPPacket packet = deviceManager.DMPClient.Read();

            UpdateResponsePanel(packet);

            AddToDMPLog(packet);

            return packet;


        }

        /// <summary>
        /// Shared by all four address boxes. Only parse errors are caught here; other failures from
        /// closing or opening the device propagate.
        /// </summary>
        private void txtSrc_Validated(object sender, EventArgs e)
        {
            try
            {
                UpdateDevice();
            }
            catch (FormatException ex)
            {
                textBox1.Text += ex.Message + Console.Out.NewLine;
            }
            catch (OverflowException ex)
            {
                textBox1.Text += ex.Message + Console.Out.NewLine;
            }
        }

        private void niceButton3_Click(object sender, EventArgs e)
        {
        }

        private void btnStopDEP_Click(object sender, EventArgs e)
        {
        }

        private void DEPTimer_Tick(object sender, EventArgs e)
        {
        }




        /// <summary>
        /// Arms polling with ten allowed failures and a read timeout of 800 in DMPClient's units.
        /// The button stays disabled until the timer stops, so a second click cannot reset retry
        /// mid-run.
        /// </summary>
        private void btnReceive_Click(object sender, EventArgs e)
        {
            retry = 10;
            deviceManager.DMPClient.ReadTimeout = 800;

            DMPTimer.Enabled = true;

            btnReceive.Enabled = false;
        }
        /// <summary>
        /// Counts failed reads only. For example, three good reads followed by ten failures give
        /// thirteen ticks that read, and the fourteenth tick stops the timer.
        /// </summary>
        private int retry;


        /// <summary>
        /// DMPTimer has no Interval set, so it ticks at the WinForms default of 100 ms.
        /// </summary>
        private void DMPTimer_Tick(object sender, EventArgs e)
        {
            if (retry > 0)
            {
                try
                {


                    ReceiveDMPCommand();

                    // Repaints at once so each received packet is visible while polling continues.
                    Refresh();

                }

                catch (Exception)
                {
                    
                    // On any read failure, blank the response panel and use up one retry.
                    UpdateResponsePanel(null);

                    retry--;
                }
            }
            else
            {
                // Stops polling and re-enables the Receive button.
                DMPTimer.Enabled = false;
                btnReceive.Enabled = true;
            }
        }





        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateRequestPanel(TEST_PACKETS[comboBox1.SelectedIndex]);
        }

        /// <summary>
        /// Column 0 is Timestamp and gets the custom date text; any other byte[] cell is shown
        /// through StringUtils.getArrayAsString.
        /// </summary>
        private void gvDepLog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                DateFormat(e);
            }

            else
            if (e.Value is byte[])
            {
                e.Value = StringUtils.getArrayAsString((byte[])e.Value);
                e.FormattingApplied = true;
            }




        }

        /// <summary>
        /// Expects the cell value to be a boxed long in DateTime.ToBinary form; the unboxing cast
        /// accepts nothing else.
        /// </summary>
        private static void DateFormat(DataGridViewCellFormattingEventArgs formatting)
        {
            if (formatting.Value != null)
            {
                try
                {
                    DateTime date = DateTime.FromBinary((long)formatting.Value);

                    // hh is the 12-hour clock, so 14:05 displays as "02:05".
                    string dateString = date.ToString("yyyyMMdd hh:mm:ss:fff");

                    formatting.Value = dateString;
                    formatting.FormattingApplied = true;
                }
                catch (FormatException)
                {
                    // Leaving FormattingApplied false lets the grid fall back to the column's own
                    // "g" cell style.
                    formatting.FormattingApplied = false;
                }
            }
        }

        private void gvDmpLog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                DateFormat(e);
            }


            else
            if (e.Value is byte[])
            {
                e.Value = StringUtils.getArrayAsString((byte[])e.Value);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Clearing the bound list empties gvDmpLog through the binding.
        /// </summary>
        private void Clear_Click(object sender, EventArgs e)
        {
            this.dmpLog.Clear();
        }

        /// <summary>
        /// Clears depLog and, through the binding, gvDepLog.
        /// </summary>
        private void Clera_Click(object sender, EventArgs e)
        {
            this.depLog.Clear();
        }

        /// <summary>
        /// Searches for devices through StandardProfileProxy and prints each device's address and
        /// profiles, plus the proxy's identity fields, to textBox1. After the loop, the last
        /// DMPClient.Open call was for the last device found.
        /// </summary>
        private void niceButton4_Click(object sender, EventArgs e)
        {

            StandardProfileProxy proxy = new StandardProfileProxy(deviceManager);

            try
            {

                T4Device[] devices = proxy.FindDevice(500, 1);

                if (devices != null && devices.Length > 0)
                {
                    for (int i = 0; i < devices.Length; i++)
                    {
                        deviceManager.DMPClient.Open(devices[i]);

                        textBox1.Text += "Found device at " + devices[i].Address + Console.Out.NewLine;
                        textBox1.Text += "Profiles = " + devices[i].Profiles + Console.Out.NewLine;
                        textBox1.Text += "Address  = " + proxy.Address + Console.Out.NewLine;
                        textBox1.Text += "EndPoint = " + proxy.Endpoint + Console.Out.NewLine;
                        textBox1.Text += "Producer = " + proxy.Producer + Console.Out.NewLine;
                        textBox1.Text += "Product  = " + proxy.ProductInfo + Console.Out.NewLine;
                        textBox1.Text += "Firmware = " + proxy.FirmwareVersion + Console.Out.NewLine;
                        textBox1.Text += "Hardware = " + proxy.HardwareVersion + Console.Out.NewLine;
                    }
                }
            }
            catch (Exception ex)
            {
                textBox1.Text += ex.Message + Console.Out.NewLine;
            }
        }

        /// <summary>
        /// Writes command 0x04 to destAddress, waits 50 ms, then reads in a loop, printing each
        /// reply to the console. The loop ends at the first read that returns null or throws; a
        /// thrown message also goes to textBox1.
        /// </summary>
        private void niceButton5_Click(object sender, EventArgs e)
        {
            DMPPacket TEST_PACKET = new DMPPacket(ProfileTypeEnum.General, 0x04, DMPFlagsEnum.Mask, 0, new byte[] { });



                T4Device device = new T4Device();
                device.Address = destAddress;

            deviceManager.DMPClient.Open(device);

            deviceManager.DMPClient.Write(TEST_PACKET);
            System.Threading.Thread.Sleep(50);
            while (true)
            {
                DMPPacket returnValue = null;

                try
                {
                    returnValue = deviceManager.DMPClient.Read();
                }
                catch (Exception ex)
                {
                    textBox1.Text += ex.Message + Console.Out.NewLine;

                    returnValue = null;
                }


                if (returnValue == null)
                {
                    break;
                }

                Console.WriteLine(returnValue);



            }
        }

        private void txtDestInterface_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes a fixed Security-profile DEP packet, command 0x82 with data {3, 100}, and
        /// prepends it to both txtDEPLog and depLog; write errors are prepended to txtDEPLog
        /// instead.
        /// </summary>
        private void niceButton6_Click(object sender, EventArgs e)
        {
            try
            {
                ProfileTypeEnum profile = ProfileTypeEnum.Security;
                int command = 0x82;
                byte[] data = new byte[] { 3, 100 };

                DEPPacket packet;

                packet = new DEPPacket(profile,(byte) command, data);




                deviceManager.DEPClient.Write(packet);

                if (packet != null)
                {
                    this.txtDEPLog.Text = packet.ToString() + Console.Out.NewLine + this.txtDEPLog.Text;

                    depLog.Insert(0, packet);
                    // The log is emptied entirely, not trimmed, once it passes 500 entries, so the
                    // count goes from 501 to 0.
                    if (depLog.Count > 500)
                    {
                        depLog.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                this.txtDEPLog.Text = "Error writing: " + ex.Message + Console.Out.NewLine + this.txtDEPLog.Text;
            }
        }

        /// <summary>
        /// Same as niceButton6_Click except the first data byte is 4.
        /// </summary>
        private void niceButton7_Click(object sender, EventArgs e)
        {
            try
            {
                ProfileTypeEnum profile = ProfileTypeEnum.Security;
                int command = 0x82;
                byte[] data = new byte[] { 4, 100 };

                DEPPacket packet;

                packet = new DEPPacket(profile, (byte)command, data);
                deviceManager.DEPClient.Write(packet);

                if (packet != null)
                {
                    this.txtDEPLog.Text = packet.ToString() + Console.Out.NewLine + this.txtDEPLog.Text;

                    depLog.Insert(0, packet);
                    if (depLog.Count > 500)
                    {
                        depLog.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                this.txtDEPLog.Text = "Error writing: " + ex.Message + Console.Out.NewLine + this.txtDEPLog.Text;
            }
        }

        /// <summary>
        /// Same as niceButton6_Click except the first data byte is 2.
        /// </summary>
        private void niceButton8_Click(object sender, EventArgs e)
        {
            try
            {
                ProfileTypeEnum profile = ProfileTypeEnum.Security;
                int command = 0x82;
                byte[] data = new byte[] { 2, 100 };

                DEPPacket packet;

                packet = new DEPPacket(profile, (byte)command, data);


                deviceManager.DEPClient.Write(packet);

                if (packet != null)
                {
                    this.txtDEPLog.Text = packet.ToString() + Console.Out.NewLine + this.txtDEPLog.Text;

                    depLog.Insert(0, packet);
                    if (depLog.Count > 500)
                    {
                        depLog.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                this.txtDEPLog.Text = "Error writing: " + ex.Message + Console.Out.NewLine + this.txtDEPLog.Text;
            }
        }
    }
}
