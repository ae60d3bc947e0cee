/// <summary>
/// Holds fifty-three public boolean fields, Option01 through Option53, each starting false, which
/// is also the default for bool. The class declares no methods or properties, so callers read and
/// write the fields directly and get no change notification. As a class type, one instance can be
/// shared by reference, and a flag set through one reference is seen by every holder of that
/// reference. Whatever each option means is decided entirely by the code that reads it, not by this
/// type.
/// </summary>
public sealed class FeatureFlags
{
    public bool Option01 = false;

    public bool Option02 = false;

    public bool Option03 = false;

    public bool Option04 = false;

    public bool Option05 = false;

    public bool Option06 = false;

    public bool Option07 = false;

    public bool Option08 = false;

    public bool Option09 = false;

    public bool Option10 = false;

    public bool Option11 = false;

    public bool Option12 = false;

    public bool Option13 = false;

    public bool Option14 = false;

    public bool Option15 = false;

    public bool Option16 = false;

    public bool Option17 = false;

    public bool Option18 = false;

    public bool Option19 = false;

    public bool Option20 = false;

    public bool Option21 = false;

    public bool Option22 = false;

    public bool Option23 = false;

    public bool Option24 = false;

    public bool Option25 = false;

    public bool Option26 = false;

    public bool Option27 = false;

    public bool Option28 = false;

    public bool Option29 = false;

    public bool Option30 = false;

    public bool Option31 = false;

    public bool Option32 = false;

    public bool Option33 = false;

    public bool Option34 = false;

    public bool Option35 = false;

    public bool Option36 = false;

    public bool Option37 = false;

    public bool Option38 = false;

    public bool Option39 = false;

    public bool Option40 = false;

    public bool Option41 = false;

    public bool Option42 = false;

    public bool Option43 = false;

    public bool Option44 = false;

    public bool Option45 = false;

    public bool Option46 = false;

    public bool Option47 = false;

    public bool Option48 = false;

    public bool Option49 = false;

    public bool Option50 = false;

    public bool Option51 = false;

    public bool Option52 = false;

    public bool Option53 = false;
}
