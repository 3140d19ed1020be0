using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.ZenmeLor
{
    /// <summary>
    /// One named self-test record: a 16-bit flags word, high byte first. Bit 0 tells whether the
    /// last run of the test passed; the other bits are kept as read so the record writes back
    /// unchanged.
    /// </summary>
    [Serializable]
    public class TesteFlagsType
    {
        public static int TESTE_FLAGSTYPE_SIZE = 2;

        private ushort flags;

        public string Name { get; set; }

        public bool Last_Test
        {
            get { return (flags & 0x0001) != 0; }
        }

        public TesteFlagsType(string name)
        {
            Name = name;
        }

        public void SetData(ByteArray buffer)
        {
            flags = buffer.ToUShort();
        }

        public ByteArray GetBuffer()
        {
            ByteArray buff = new ByteArray();
            buff.Add(flags);
            return buff;
        }
    }
}
