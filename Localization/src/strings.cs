/*
 * Declares string constants whose values equal their own names, so callers pass a compile-checked
 * symbol instead of a literal key, and a misspelled key fails at build time rather than at lookup.
 */
namespace Localization {
    /// <summary>
    /// Resource key names, for getLocaltionStr.
    /// </summary>
    public static class strings {
        /// <summary>
        /// Each value is the exact text of its constant's name, so a key can be written as the
        /// constant or as the literal and both match.
        /// </summary>
        public const string BASIC_SET_NODENUM = "BASIC_SET_NODENUM";
        public const string BASIC_SET_OFFLINECHECK = "BASIC_SET_OFFLINECHECK";
        public const string BASIC_SET_REPORTCYCLE = "BASIC_SET_REPORTCYCLE";
        public const string BASIC_SET_RESEND_TIME = "BASIC_SET_RESEND_TIME";
        /// <summary>
        /// ControlNull and ParamsNoRead do not follow the upper-case section prefix scheme that the
        /// other keys use.
        /// </summary>
        public const string ControlNull = "ControlNull";
        /// <summary>
        /// The INTERFACE_SET keys cover two channel rates and the static IP, gateway and
        /// subnet-mask fields.
        /// </summary>
        public const string INTERFACE_SET_CH1RATE = "INTERFACE_SET_CH1RATE";
        public const string INTERFACE_SET_CH2RATE = "INTERFACE_SET_CH2RATE";
        public const string INTERFACE_SET_GATEWAY_ADDRESS = "INTERFACE_SET_GATEWAY_ADDRESS";
        public const string INTERFACE_SET_STATICIP = "INTERFACE_SET_STATICIP";
        public const string INTERFACE_SET_SUBNET_MASK = "INTERFACE_SET_SUBNET_MASK";
        public const string ParamsNoRead = "ParamsNoRead";
        /// <summary>
        /// The SERVER_SET_ALI keys form one group, and the SERVER_SET_MQTT keys below form a
        /// separate group with their own host, port, credentials and topics.
        /// </summary>
        public const string SERVER_SET_ALI_AREA = "SERVER_SET_ALI_AREA";
        public const string SERVER_SET_ALI_DEVICE_NAME = "SERVER_SET_ALI_DEVICE_NAME";
        public const string SERVER_SET_ALI_DEVICE_PASSWORD = "SERVER_SET_ALI_DEVICE_PASSWORD";
        public const string SERVER_SET_ALI_MQTT_HOST = "SERVER_SET_ALI_MQTT_HOST";
        public const string SERVER_SET_ALI_PRODUCT_KEY = "SERVER_SET_ALI_PRODUCT_KEY";
        public const string SERVER_SET_ALI_PUBTOPIC = "SERVER_SET_ALI_PUBTOPIC";
        public const string SERVER_SET_ALI_SUBTOPIC = "SERVER_SET_ALI_SUBTOPIC";
        public const string SERVER_SET_MQTT_CLIENT_ID = "SERVER_SET_MQTT_CLIENT_ID";
        public const string SERVER_SET_MQTT_PASSWORD = "SERVER_SET_MQTT_PASSWORD";
        public const string SERVER_SET_MQTT_PUBTOPIC = "SERVER_SET_MQTT_PUBTOPIC";
        public const string SERVER_SET_MQTT_SERVER_IP = "SERVER_SET_MQTT_SERVER_IP";
        public const string SERVER_SET_MQTT_SERVER_PORT = "SERVER_SET_MQTT_SERVER_PORT";
        public const string SERVER_SET_MQTT_SUBTOPIC = "SERVER_SET_MQTT_SUBTOPIC";
        public const string SERVER_SET_MQTT_USERNAME = "SERVER_SET_MQTT_USERNAME";
        /// <summary>
        /// Socket A and socket B each have IP, port, registration-pack, heartbeat-pack and
        /// reconnect-timeout keys; only socket A also has a restart-timeout key.
        /// </summary>
        public const string SERVER_SET_SOCKA_HEART_PACK_CONTENT = "SERVER_SET_SOCKA_HEART_PACK_CONTENT";
        public const string SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT = "SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT";
        public const string SERVER_SET_SOCKA_NO_DATA_RESTART_TIMEOUT = "SERVER_SET_SOCKA_NO_DATA_RESTART_TIMEOUT";
        public const string SERVER_SET_SOCKA_REG_PACK_CONTENT = "SERVER_SET_SOCKA_REG_PACK_CONTENT";
        public const string SERVER_SET_SOCKA_SERVER_IP = "SERVER_SET_SOCKA_SERVER_IP";
        public const string SERVER_SET_SOCKA_SERVER_PORT = "SERVER_SET_SOCKA_SERVER_PORT";
        public const string SERVER_SET_SOCKB_HEART_PACK_CONTENT = "SERVER_SET_SOCKB_HEART_PACK_CONTENT";
        public const string SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT = "SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT";
        public const string SERVER_SET_SOCKB_REG_PACK_CONTENT = "SERVER_SET_SOCKB_REG_PACK_CONTENT";
        public const string SERVER_SET_SOCKB_SERVER_IP = "SERVER_SET_SOCKB_SERVER_IP";
        public const string SERVER_SET_SOCKB_SERVER_PORT = "SERVER_SET_SOCKB_SERVER_PORT";
        /// <summary>
        /// These two keys differ only in GATEWAY versus NODE, so check both when renaming either.
        /// </summary>
        public const string USRCLOUD_GATEWAY_CLOUD_HEARTED_CYCLE = "USRCLOUD_GATEWAY_CLOUD_HEARTED_CYCLE";
        public const string USRCLOUD_NODE_CLOUD_HEARTED_CYCLE = "USRCLOUD_NODE_CLOUD_HEARTED_CYCLE";
    }
}
