public partial class RMScript
{
    // The form in which a trigger parameter names a scenario area
    private string UtilsAH_ConvertAreaToTriggerString(string areaName)
    {
        return "area:" + areaName;
    }

    // Sets ATTACK_COMPLETE, which stops the WAVE_N triggers; the caller switches to the returned
    // trigger and adds its own conditions.
    private string UtilsAH_AddTrigger_ATTACK_COMPLETE(float delay, bool active)
    {
        string triggerName = "ATTACK_COMPLETE_" + m_CurrentForceCompleteIndex++;
        CreateTrigger(triggerName, active);
        TriggerCondition_Timer(delay);
        TriggerEffect_QuestVarSet("ATTACK_COMPLETE", 1);
        return triggerName;
    }
}
