// Stand-in for the UmhDog USB dongle (a hardware key, not available here).
// It never finds a dongle: CheckDog and ReadDog always leave a non-zero return code.
using System;

namespace CommonUnit
{
    public class UmhDog
    {
        public UmhDog(int model)
        {
        }

        public ushort DogCascade { get; set; }

        public uint DogPassword { get; set; }

        /// <summary>
        /// 非0表示失败(此处始终为“未找到加密狗”)
        /// </summary>
        public uint Retocde { get; private set; }

        public void CheckDog()
        {
            Retocde = 1;
        }

        public void ReadDog()
        {
            Retocde = 1;
        }
    }
}
