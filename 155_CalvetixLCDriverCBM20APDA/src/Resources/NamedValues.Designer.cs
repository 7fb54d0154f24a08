namespace Calvetix.LCDriver.CBM20A.PDA.Resources {
    /// <summary>
    /// 設定値の表示名 (キーは "ID_値")。レポートとメソッド画面が読む。
    /// </summary>
    internal class NamedValues {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.PDA.Resources.NamedValues", typeof(NamedValues).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ChromatogramType_0 => ResourceManager.GetString("ChromatogramType_0", resourceCulture);

        internal static string ChromatogramType_1 => ResourceManager.GetString("ChromatogramType_1", resourceCulture);

        internal static string ChromatogramType_2 => ResourceManager.GetString("ChromatogramType_2", resourceCulture);

        internal static string Lamp_0 => ResourceManager.GetString("Lamp_0", resourceCulture);

        internal static string Lamp_1 => ResourceManager.GetString("Lamp_1", resourceCulture);

        internal static string Lamp_2 => ResourceManager.GetString("Lamp_2", resourceCulture);

        internal static string Lamp_3 => ResourceManager.GetString("Lamp_3", resourceCulture);

        internal static string Polarity_1 => ResourceManager.GetString("Polarity_1", resourceCulture);

        internal static string Polarity_m1 => ResourceManager.GetString("Polarity_m1", resourceCulture);

        internal static string SamplingRate_MS_5 => ResourceManager.GetString("SamplingRate_MS_5", resourceCulture);

        internal static string SamplingRate_MS_10 => ResourceManager.GetString("SamplingRate_MS_10", resourceCulture);

        internal static string SamplingRate_MS_25 => ResourceManager.GetString("SamplingRate_MS_25", resourceCulture);

        internal static string SamplingRate_MS_80 => ResourceManager.GetString("SamplingRate_MS_80", resourceCulture);

        internal static string SamplingRate_MS_160 => ResourceManager.GetString("SamplingRate_MS_160", resourceCulture);

        internal static string SamplingRate_MS_240 => ResourceManager.GetString("SamplingRate_MS_240", resourceCulture);

        internal static string SamplingRate_MS_320 => ResourceManager.GetString("SamplingRate_MS_320", resourceCulture);

        internal static string SamplingRate_MS_640 => ResourceManager.GetString("SamplingRate_MS_640", resourceCulture);

        internal static string SamplingRate_MS_1280 => ResourceManager.GetString("SamplingRate_MS_1280", resourceCulture);

        internal static string SamplingRate_MS_2000 => ResourceManager.GetString("SamplingRate_MS_2000", resourceCulture);

        internal static string SlitWidth_2 => ResourceManager.GetString("SlitWidth_2", resourceCulture);

        internal static string TimeConstantMode_0 => ResourceManager.GetString("TimeConstantMode_0", resourceCulture);

        internal static string TimeConstantMode_1 => ResourceManager.GetString("TimeConstantMode_1", resourceCulture);

        internal static string TimeConstantMode_2 => ResourceManager.GetString("TimeConstantMode_2", resourceCulture);

        internal static string TimeConstantMode_3 => ResourceManager.GetString("TimeConstantMode_3", resourceCulture);
    }
}
