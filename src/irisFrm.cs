/*
 * Drives a serially connected device from a small Windows Forms window: it lists COM ports, opens
 * the chosen one, and turns button clicks and combo box changes into short text commands. Every
 * command is framed as a lone carriage return, then the command text, then another carriage
 * return. A connection counts only after "v" is sent and some reply arrives within one second;
 * otherwise the port is closed again. The port's IsOpen flag and the connect button's text
 * together decide which controls are enabled and which branch a click takes.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Iris
{
    public partial class irisFrm : Form
    {
        public irisFrm()
        {
            InitializeComponent();
            // The line settings are fixed here; connectBtn_Click overwrites PortName from comCbo
            // before each Open.
            serialPort = new SerialPort("COM1", 9600, Parity.None, 8, StopBits.One);
        }

        //On Load, load the com ports list and disable the controls
        private void irisFrm_Load(object sender, EventArgs e)
        {
            // The port is closed at load, so the list is built and the command controls start
            // disabled.
            if (serialPort.IsOpen == false)
            {
                try
                {
                    // Clearing first keeps repeated loads from adding duplicate port names.
                    comCbo.Items.Clear();
                    foreach (string s in SerialPort.GetPortNames())
                    {
                        comCbo.Items.Add(s);
                    }
                    
                }
                catch
                {
                    MessageBox.Show("Error during COM ports loading", "Ports Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    return;
                }
                connectionPic.Image = Iris.Properties.Resources.disconnectPng;
                // With the group disabled, no command control can be used until a connection
                // passes the reply check in connectBtn_Click.
                systemControlGrp.Enabled = false;

                
            }
        }

        //Load the com ports list
        private void reloadPortsBtn_Click(object sender, EventArgs e)
        {
            // Works only while disconnected. Clearing Items also drops the current selection, so
            // comCbo returns to index -1 and Connect warns until a port is chosen again.
            if (serialPort.IsOpen == false)
            {
                try
                {
                    comCbo.Items.Clear();
                    foreach (string s in SerialPort.GetPortNames())
                    {
                        comCbo.Items.Add(s);
                    }
                    
                }
                catch
                {
                    MessageBox.Show("Error during COM ports loading", "Ports Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                }
            }
        }

        //Connect/Disconnect to the System

        //Asynchronous function
        private async void connectBtn_Click(object sender, EventArgs e)
        {
            //if ready to connect
            if (comCbo.SelectedIndex != -1 && systemCbo.SelectedIndex != -1)
            {
                //if it is NOT connected
                if (connectBtn.Text == "Connect")
                {
                    if (serialPort.IsOpen == false)
                    {
                        try
                        {
                            // The "Wait..." text is not "Connect", so a failed open must restore
                            // it before returning.
                            connectBtn.Text = "Wait...";
                            // PortName is set while the port is still closed, because SerialPort
                            // rejects a name change on an open port.
                            serialPort.PortName = comCbo.SelectedItem.ToString();                    
                            serialPort.Open();
                        }
                        catch
                        {
                            connectBtn.Text = "Connect";
                            MessageBox.Show("Error during the connection", "Connection Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                            return;
                        }
                    }

                }
                //if it is connected
                else
                {
                    if (serialPort.IsOpen == true)
                    {
                        try
                        {
                            // After a successful Close, control falls through to the IsOpen ==
                            // false block below, which resets the form.
                            serialPort.Close();
                        }
                        catch
                        {
                            MessageBox.Show("Error during the Disconnection", "Disconnection Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                            return;
                        }
                    }

                }


                //verify if is really connected
                if (serialPort.IsOpen == true)
                {

                    //sending the verify comand
                    sendString("v");

                    //waiting for the response                    
                    // The button is off while waiting, so a second click cannot close the port.
                    connectBtn.Enabled = false;
                    // The await gives control back to the message loop, so the window stays
                    // responsive during the wait.
                    await Task.Delay(1000);
                    connectBtn.Enabled = true;

                    // Reads whatever arrived during the one-second wait; null when nothing did.
                    string recVerify = serialPort.BytesToRead > 0 ? serialPort.ReadExisting() : null;

                    // Only the presence of a reply is checked; its content is never compared.
                    if (recVerify == null)
                    {
                        serialPort.Close();
                        connectBtn.Text = "Connect";
                        MessageBox.Show("Error during the connection", "Connection Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        return;
                    }                


                    connectBtn.Text = "Disconnect";

                    //update the other control and also the buttons
                    connectionPic.Image = Iris.Properties.Resources.connectPng;
                    comCbo.Enabled = false;
                    reloadPortsBtn.Enabled = false;
                    systemCbo.Enabled = false;
                    systemControlGrp.Enabled = true;

                    
                    // Moving each combo from -1 to 0 raises SelectedIndexChanged, which sends D0,
                    // then C1 and B1, or C1m and B1m if extraction mode is checked.
                    spinningPositionCbo.SelectedIndex = 0;
                    // The label is reset to match the N0 sent next, so the button and the device
                    // both start with the disk off.
                    diskBtn.Text = "Turn Disk ON";
                    sendString("N0");
                    dichroicCbo.SelectedIndex = 0;                    
                    emissionCbo.SelectedIndex = 0;




                }
                // Runs after a disconnect and returns the form to its startup state.
                if (serialPort.IsOpen == false)
                {
                    connectBtn.Text = "Connect";
                    connectionPic.Image = Iris.Properties.Resources.disconnectPng;
                    comCbo.Enabled = true;
                    reloadPortsBtn.Enabled = true;
                    systemCbo.Enabled = true;
                    if (extractionModeChk.Checked == true)
                    {
                        // Only the check box changes here; it has no handler, so nothing is sent.
                        extractionModeChk.CheckState = CheckState.Unchecked;
                    }
                    // Cleared, so that the next connection's assignments change the selection
                    // and send D0, C1 and B1 again.
                    spinningPositionCbo.SelectedIndex = -1;
                    // The port is already closed, so the handlers raised by these resets send
                    // nothing.
                    dichroicCbo.SelectedIndex = -1;
                    emissionCbo.SelectedIndex = -1;
                    systemControlGrp.Enabled = false;



                }
            }
            else
            {
                // When both are missing, the COM port warning is shown.
                if (comCbo.SelectedIndex == -1)
                {

                    MessageBox.Show("Select a COM port, please", "Select COM Port", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Select a system, please", "Select System", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
            }


        }

        //spinning position combo change event
        private void spinningPositionCbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // The index is sent as is: "Out" at index 0 gives D0, and "Pattern #2" at index 2
            // gives D2. sendString drops the command while the port is closed.
            sendString("D" + spinningPositionCbo.SelectedIndex.ToString());
        }

        //disk button click
        private void diskBtn_Click(object sender, EventArgs e)
        {
            // The disk state exists only in this button's text; each click flips it and sends N1
            // for on or N0 for off.
            if (diskBtn.Text == "Turn Disk ON")
            {
                diskBtn.Text = "Turn Disk OFF";
                sendString("N1");
            }
            else
            {
                diskBtn.Text = "Turn Disk ON";
                sendString("N0");
            }
        }

        //dichroic combo change event
        private void dichroicCbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes directly instead of using sendString so that an "m" suffix can be added in
            // extraction mode. Positions are one-based: "Position #3" at index 2 sends C3, or C3m
            // when extraction mode is checked.
            if (serialPort.IsOpen == true)
            {
                try
                {
                    // The same leading carriage return that sendString writes comes first here.
                    serialPort.Write("\r");
                    if (extractionModeChk.Checked == true)
                    {
                        serialPort.Write("C" + (dichroicCbo.SelectedIndex + 1).ToString() + "m\r");
                    }
                    else
                    {
                        serialPort.Write("C" + (dichroicCbo.SelectedIndex + 1).ToString() + "\r");
                    }
                }
                catch
                {
                    MessageBox.Show("Error during the comunication", "Comunication Error", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        //emission combo change event
        private void emissionCbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same scheme as the dichroic handler with the letter B: "Position #8" at index 7
            // sends B8, or B8m in extraction mode.
            if (serialPort.IsOpen == true)
            {
                try
                {
                    serialPort.Write("\r");
                    if (extractionModeChk.Checked == true)
                    {
                        serialPort.Write("B" + (emissionCbo.SelectedIndex + 1).ToString() + "m\r");
                    }
                    else
                    {
                        serialPort.Write("B" + (emissionCbo.SelectedIndex + 1).ToString() + "\r");
                    }
                }
                catch
                {
                    MessageBox.Show("Error during the comunication", "Comunication Error", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// Errors are shown but not rethrown, so callers carry on. In connectBtn_Click, a failed
        /// "v" write means no reply arrives, and the port is then closed.
        /// </summary>
        private void sendString(string comand)
        {
            if (serialPort.IsOpen == true)
            {
                try
                {
                    serialPort.Write("\r");
                    serialPort.Write(comand + "\r");

                }
                catch
                {
                    MessageBox.Show("Error during the comunication", "Comunication Error", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        //logo click event
        private void crestLogoPic_Click(object sender, EventArgs e)
        {
            // Only shows a fixed information box; nothing is sent to the device.
            MessageBox.Show("DalteVik Iris\n\nVersion 1.00.350\n\n© 2016 DalteVik SRL\n\nAll right reserved", "Info", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
        }
    }
}
