namespace Tardis.Defines.Enums
{
    public enum NetLogLevel
    {
        NONE,
        LV1,	//LOG FATAL + ERROR
        LV2,	//LOG FATAL + ERROR + WARN
        LV3,	//LOG FATAL + ERROR + WARN + INFO
        LV4		//LOG FATAL + ERROR + WARN + INFO + DEBUG
    }
}
