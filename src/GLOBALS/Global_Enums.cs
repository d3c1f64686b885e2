namespace GLOBALS
{
    /// <summary>
    /// Record kinds of the viewer data objects; each value equals Object_Get_Type() of its class.
    /// </summary>
    enum Object_Type
    {
        Accelerometer_Data_Type = 1,
        GPS_Data_Type = 2,
        Maneuver_Report_Data_Type = 3
    }

    /// <summary>
    /// What Process_Communication_With_Configuration_Application must show after a reply.
    /// </summary>
    enum Process_Message_Result_Type
    {
        Nothing_To_Do = 0,
        Have_Message_To_Print = 1,
        Have_Ack_Message_To_Print = 2,
        Have_Error_Message_To_Print = 4,
        Have_Nck_Message_To_Print = 5
    }

    /// <summary>
    /// Command_Type of each Command_To_Send_Object that Message_Builder_Class makes. The reads are
    /// 2 global, 3 accident, 4 off-road or maneuver, 5 all; the writes are 13 global, 15 maneuver,
    /// accident or all, 16 off-road.
    /// </summary>
    enum COMMAND_TYPE
    {
        COMMAND_DEVICE_VERSION_INFORMATION = 1,
        COMMAND_ALL_SETTING_PARAMETERS_SESSION_1 = 2,
        COMMAND_ALL_SETTING_PARAMETERS_SESSION_2 = 3,
        COMMAND_ALL_SETTING_PARAMETERS_SESSION_3 = 4,
        COMMAND_ALL_SETTING_PARAMETERS_SESSION_4 = 4,
        COMMAND_ALL_SETTING_PARAMETERS = 5,
        COMMAND_MEMORY_DATA = 6,
        COMMAND_DEVICE_ANGLE_GET = 7,
        COMMAND_CLEAR_ACCIDENT_DATA = 8,
        COMMAND_CLEAR_INSTALLATION_ANGLE = 9,
        COMMAND_DEVICE_RESET = 10,
        COMMAND_VERSION_UPGRADE = 11,
        COMMAND_SET_READ_ALL_DEFAULT = 12,
        COMMAND_SET_ALL_SETTING_PARAMETERS_SESSION_1 = 13,
        COMMAND_SET_ALL_SETTING_PARAMETERS_SESSION_2 = 15,
        COMMAND_SET_ALL_SETTING_PARAMETERS = 15,
        COMMAND_SET_ALL_SETTING_PARAMETERS_SESSION_3 = 16
    }

    enum Comm_Status_Values
    {
        Comm_Connected = 1
    }

    /// <summary>
    /// Maneuver types whose defaults differ; tree index + 1 is the maneuver type.
    /// </summary>
    enum MANEUVER_TYPE
    {
        ACCELERATE = 1,
        BRAKING = 2,
        LEFT_TURN = 3,
        RIGHT_TURN = 4,
        TRAFFIC_CIRCLE = 15,
        LANE_CHANGE = 16
    }

    enum ACCIDENT_BITMASK
    {
        IS_ACTIVE = 1,
        TURN_ON_LED = 2,
        TURN_ON_BUZZER = 4,
        TIME_LEVEL_REPORT_TYPE = 8
    }

    enum ACCIDENT_REPORT_TYPE
    {
        TEST_ACCIDENT_REPORT_TYPE = 0,
        TIME_LEVEL_REPORT_TYPE = 1
    }

    enum MANUVER_REPORT_TYPE
    {
        RAW_REPORT = 0
    }

    enum OFF_ROAD_CACULATE_METHOD
    {
        OFF_ROAD_SUM_METHOD = 0,
        OFF_ROAD_TIME_METHOD = 1
    }

    /// <summary>
    /// App_Working_Mode_CombBox indexes: 0 CONFIGURATION, 1 VIEWER.
    /// </summary>
    enum eAPPLICATION_WORKING_MODE
    {
        CONFIGURATION_MODE = 0
    }

    /// <summary>
    /// Star_Link_Type_Combo indexes: 0 ZALTAZO, 1 GENERIC.
    /// </summary>
    enum STAR_LINK_TYPE
    {
        ZALTAZO = 0
    }

    enum PLAY_FILE_ACTION
    {
        STOP_PLAYING = 0,
        PLAY_FILE = 1
    }

    /// <summary>
    /// Data_Recieved_Type of the Set_*_Values_On_GUI calls: 1 live, 2 and 3 stored for replay.
    /// A replay is only shown, so its type is none of these, or it would append to the list it reads.
    /// </summary>
    enum PLAY_FILE_TYPE
    {
        LONG_MANUVER = 3,
        RECORDED_DATA_FILE = 4
    }

    /// <summary>
    /// The maneuver types that Get_Manuver_Type_Description knows, 0x01 to 0x14.
    /// </summary>
    enum Safety_Maneuver_Factor_Types
    {
        Drive_Factor_Factor = 0x01,
        Running_Red_Light_Factor = 0x14
    }

    enum Manuver_Levels
    {
        Unknown_Level = 0,
        Hard_Manuver = 3
    }

    /// <summary>
    /// Message types of the unit's notifications that are used as case labels.
    /// </summary>
    static class Message_Types
    {
        public const int SAFETY_LONG_MANUEVER_NOTIFICATION = 717;
        public const int SAFETY_LONG_MANUEVER_NOTIFICATION_2014 = 718;
        public const int INSTALLATION_OK_MANUVER_NOTIFICATION = 723;
    }
}
