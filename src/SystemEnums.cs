namespace MelsaVex.VRSystem
{
    public class SystemEnums
    {
        public enum cControllableType { walkableActor, landDrivable, airDrivable }
    }
}
