namespace Tardis.Defines.Enums
{
    public enum ChannelStatus
    {
        PERFECT = 0,            // perfect condition
        NOT_PERFECT = 1,        // rooms are in deficit condition
        DEFECT = 2              // some rooms can not be found
    }
}
