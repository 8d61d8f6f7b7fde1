namespace MelsaVex.VRSystem
{
    public class DrivableType : ControllableType
    {
    }
}
