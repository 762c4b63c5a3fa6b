namespace UVPadAnlagenmodus
{
    /// <summary>
    /// One of the device's six setups. A read sends the field's code + 1, a write sends the code,
    /// then the value; com_Index selects this setup on the device.
    /// </summary>
    public class UVPadAnlage
    {
        public UVPadAnlage(int index)
        {
            AnlagenIndex = index;
            com_Index = 150 + index;
        }

        public int AnlagenIndex { get; private set; }
        public string Name { get; set; } = "";
        public int Empfindlichkeit { get; set; }
        public int Tint { get; set; }
        public int Wirkfunktion { get; set; }
        public int Delay { get; set; }
        public int Messdauer { get; set; }
        public int Gain { get; set; }
        public bool isChanged { get; set; }

        public int com_Index { get; private set; }
        public int com_Name { get { return 160; } }
        public int com_Empfindlichkeit { get { return 162; } }
        public int com_Tint { get { return 164; } }
        public int com_Wirkfunktion { get { return 166; } }
        public int com_Delay { get { return 168; } }
        public int com_Messdauer { get { return 170; } }
        public int com_Gain { get { return 172; } }
    }
}
