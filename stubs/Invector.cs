// Stand-in for the two flags that the character controller sets, which is not rebuilt here.
public class InvectorJoystick {
    public static bool playWalkingSoundCheck;
}

namespace Invector {

    public class vCharacter {
        public static bool checkPublicHealth;
    }
}
