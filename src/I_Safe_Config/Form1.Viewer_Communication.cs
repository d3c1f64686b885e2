/*
 * Runs one pass of viewer mode. It counts down the compass initialisation timeout, takes the
 * pending messages from the communication manager and shows each on the GUI according to its
 * object type, then saves accelerometer values and updates the status label. GPS validation runs
 * on every pass, and a disconnect click stops the viewer at the end.
 */
using System;
using System.Windows.Forms;
using Data_Types;


namespace I_Safe_Config
{
    public partial class Form1 : Form
    {
        private void Process_Communication_With_Viewer_Application()
        {
            // The counter is decremented only while nonzero, so it comes to rest at zero.
            if (Init_Compass_Timeout_Timer != 0)
            {
                Init_Compass_Timeout_Timer--;
            }

            var Messages_List = Serial_Communication.Communication_Manger.Get_Incoming_Messages_List(100);
            
            if (Messages_List.Count > 0 && !Viewer_Mode_User_Click_On_Disconnect_Button)
            {
                // The disconnect flag is checked again for each message, so a click stops the
                // batch partway through.
                for (int i = 0; i < Messages_List.Count && !Viewer_Mode_User_Click_On_Disconnect_Button; i++)
                {
                    // A failed cast or GUI update for one message is caught, so the rest of the
                    // batch is still handled.
                    try
                    {
                        switch (Messages_List[i].Object_Get_Type())
                        {
                            case (byte)GLOBALS.Object_Type.Accelerometer_Data_Type:
                                {
                                    Set_Accelerometer_Values_On_GUI((Accelerometer_Data)Messages_List[i], 1);
                                    break;
                                }
                            case (byte)GLOBALS.Object_Type.GPS_Data_Type:
                                {
                                    Set_GPS_Values_On_GUI((GPS_Data)Messages_List[i], 1);
                                    break;
                                }
                            case (byte)GLOBALS.Object_Type.Maneuver_Report_Data_Type:
                                {
                                    Set_Maneuver_Report_Values_On_GUI((Manuver_Report_Data)Messages_List[i], 1);
                                    break;
                                }
                            // Object types without a handler are skipped.
                            default:
                                {
                                    break;
                                }
                        }
                    }
                    catch (Exception e)
                    {

                    }
                }

                // Saving and the status update happen once per batch, and only when messages
                // arrived.
                Save_Accelerometer_Values_To_File();

                this.Status_Label.Text = "Total Messages Recieved : " + this.Viewer_Mode_Total_Recieved_Messages_Cnt;
            }

            Process_GPS_Validation_Timer();

            if (Viewer_Mode_User_Click_On_Disconnect_Button == true)
            {
                Start_Or_Stop_Viewer_Application(false);

            }
        }


    }
}
