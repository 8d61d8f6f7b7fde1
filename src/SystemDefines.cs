namespace MelsaVex.VRSystem
{
    public class SystemDefines
    {
        public const int MAX_MISSIONS = 100;
    }
}
