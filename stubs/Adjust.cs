// Stand-in for the Adjust SDK's data classes, which no registry serves here. IAdjust only names
// them and nothing implements IAdjust, so they hold nothing.
namespace com.adjust.sdk
{
    public class AdjustAttribution { }

    public class AdjustConfig { }

    public class AdjustEvent { }
}
