using System;
using Nice.BluePC.ControlUnits.Opera;
using Nice.BluePC.ControlUnits.Opera.Controls;
using Nice.Systems.ControlUnits;

namespace Nice.BluePC.Controls
{
    /// <summary>
    /// Drives the live test of an OX4 receiver: on each timer tick it reads the output channels
    /// and the two timers and has the panel show them; the panel's buttons become output
    /// commands, a button number in the high nibble and a command in the low nibble, each press
    /// followed by a release when the button is let go.
    /// Motor 1 runs on outputs 1 (open) and 2 (close), motor 2 on outputs 3 and 4. The code does
    /// not show the receiver's command numbers; those below are the ones the O-Box stand-in
    /// answers.
    /// </summary>
    public class OX4TestController
    {
        public const int CMD_RELEASE = 0;
        public const int CMD_TOGGLE = 1;
        public const int CMD_TIMER = 2;
        public const int CMD_OPEN = 3;
        public const int CMD_STOP = 4;
        public const int CMD_CLOSE = 5;
        public const int CMD_STEP_OPEN = 6;
        public const int CMD_STEP_STOP = 7;
        public const int CMD_STEP_CLOSE = 8;
        /// <summary>
        /// The button nibble holds the mask of the outputs held on (1, 2, 4, 8 for outputs 1-4).
        /// </summary>
        public const int CMD_OUTPUTS = 9;

        private OperaCUController cuController;
        private OX4TestPanel panel;
        private byte channels;
        private int timer1;
        private int timer2;

        public OX4TestController(OperaCUController cuController, OX4TestPanel panel)
        {
            this.cuController = cuController;
            this.panel = panel;
        }

        public bool ISOX4OrGreater()
        {
            return ((OneXIControlUnit)cuController.CurrentSettings.SelectedCU).IsOX4();
        }

        public bool Out1 { get { return (channels & 0x01) != 0; } }
        public bool Out2 { get { return (channels & 0x02) != 0; } }
        public bool Out3 { get { return (channels & 0x04) != 0; } }
        public bool Out4 { get { return (channels & 0x08) != 0; } }

        /// <summary>
        /// Seconds left on timer 1; 0 when it is not running.
        /// </summary>
        public int Timer1 { get { return timer1; } }
        public int Timer2 { get { return timer2; } }

        public string Timer1AsString { get { return TimeAsString(timer1); } }
        public string Timer2AsString { get { return TimeAsString(timer2); } }

        public string Motor1Status { get { return MotorStatus(Out1, Out2); } }
        public string Motor2Status { get { return MotorStatus(Out3, Out4); } }

        private static string TimeAsString(int seconds)
        {
            return String.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
        }

        private static string MotorStatus(bool opening, bool closing)
        {
            if (opening)
                return ModuleResources.OX4TXT_InApertura;
            if (closing)
                return ModuleResources.OX4TXT_InChiusura;
            return ModuleResources.OX4TXT_Fermo;
        }

        /// <summary>
        /// Reads the receiver state and has the panel show it.
        /// </summary>
        public void OnTimerTick()
        {
            cuController.GetOutputStatus(out channels, out timer1, out timer2);
            panel.ExecutePush();
        }

        /// <summary>
        /// mask holds the outputs to keep on while the button is held; 0 releases them all.
        /// </summary>
        public void SendOutputCommand(int mask)
        {
            cuController.SendOutputCommand(mask, CMD_OUTPUTS);
        }

        public void Toggle(int output)
        {
            cuController.SendOutputCommand(output, CMD_TOGGLE);
        }

        public void StartTimer(int timer)
        {
            cuController.SendOutputCommand(timer, CMD_TIMER);
        }

        public void ReleaseButton(int button)
        {
            cuController.SendOutputCommand(button, CMD_RELEASE);
        }

        public void OpenTubolarMotor(int motor)
        {
            cuController.SendOutputCommand(motor, CMD_OPEN);
        }

        public void StopTubolarMotor(int motor)
        {
            cuController.SendOutputCommand(motor, CMD_STOP);
        }

        public void CloseTubolarMotor(int motor)
        {
            cuController.SendOutputCommand(motor, CMD_CLOSE);
        }

        public void OpenVenetianBlind(int motor)
        {
            cuController.SendOutputCommand(motor, CMD_STEP_OPEN);
        }

        public void StopVenetianBlind(int motor)
        {
            cuController.SendOutputCommand(motor, CMD_STEP_STOP);
        }

        public void CloseVenetianBlind(int motor)
        {
            cuController.SendOutputCommand(motor, CMD_STEP_CLOSE);
        }
    }
}
