/*
 * Gives access to a device's event settings. It holds one readonly PropertyI64 per node and binds
 * each one to its node while the object is built. Construction is the only code path. The
 * two-argument constructor checks the device with validateInterfaceLayout(dilGenICam), creates a
 * DeviceComponentLocator over the setting list named by settingName, sets the search base to
 * "Camera/GenICam", and then calls bindComponent once per field. The one-argument constructor
 * forwards with the setting name "Base". The class has no other methods and no state beyond its
 * fields, so after construction callers work with the fields directly.
 */
namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// Every field follows one naming rule: the node name passed to bindComponent is the field name
    /// with its first letter in upper case, so eventFrameEndFrameID is bound to
    /// "EventFrameEndFrameID". The fields form 174 groups of three (the event name, the same name
    /// plus Timestamp, and plus FrameID), four groups of two with no FrameID member, and three
    /// single fields: eventSelector, eventNotification and eventErrorCode. That gives 174 × 3 + 4 ×
    /// 2 + 3 = 522 + 8 + 3 = 533 fields. The constructor makes exactly 533 bindComponent calls, one
    /// for each field.
    /// </summary>
    public class EventControl
    {
        /// <summary>
        /// Forwards to the two-argument constructor with "Base" as the setting name, so new
        /// EventControl(device) behaves exactly like new EventControl(device, "Base"). Because it
        /// chains with this(...), it runs no field initializers of its own. C# runs them once,
        /// inside the target constructor and before that constructor's body, so every field already
        /// holds a PropertyI64 when the binding calls start. Callers who need a setting other than
        /// "Base" must use the two-argument form.
        /// </summary>
        public EventControl(Device device) : this(device, "Base") {}
        /// <summary>
        /// Bound to "EventSelector" by the first bindComponent call, straight after the search base
        /// is set. It stands outside the three-member pattern: there is no eventSelectorTimestamp
        /// or eventSelectorFrameID. The class itself never reads or writes a value through it. Like
        /// every field here it is readonly, so the reference can't be replaced after construction.
        /// The object it points to is the one handed to bindComponent.
        /// </summary>
        public readonly PropertyI64 eventSelector = new PropertyI64();



        /// <summary>
        /// Bound to "EventNotification" by the second call, right after eventSelector. Like
        /// eventSelector it is a lone field with no Timestamp or FrameID companion, and nothing in
        /// this class sets a value on it. Keep the field name and the string in step. Renaming the
        /// field alone leaves the bound string unchanged. Editing the string alone points this same
        /// field at a different node name.
        /// </summary>
        public readonly PropertyI64 eventNotification = new PropertyI64();



        /// <summary>
        /// Opens the first group of three. For an event named X the class declares eventX,
        /// eventXTimestamp and eventXFrameID and binds them to "EventX", "EventXTimestamp" and
        /// "EventXFrameID" in that order. Here that gives "EventAcquisitionTrigger",
        /// "EventAcquisitionTriggerTimestamp" and "EventAcquisitionTriggerFrameID". Every group
        /// keeps this member order both where its fields are declared and where they are bound, so
        /// a group can be checked by reading the two lists side by side.
        /// </summary>
        public readonly PropertyI64 eventAcquisitionTrigger = new PropertyI64();


        /// <summary>
        /// The Timestamp suffix is appended to the complete event name, never inserted into it:
        /// "EventAcquisitionTrigger" plus "Timestamp" gives "EventAcquisitionTriggerTimestamp".
        /// This is a separate PropertyI64 from eventAcquisitionTrigger and gets its own
        /// bindComponent call. Deleting one member of a group therefore leaves the other two
        /// members' declarations and calls in place.
        /// </summary>
        public readonly PropertyI64 eventAcquisitionTriggerTimestamp = new PropertyI64();



        /// <summary>
        /// Third member of the AcquisitionTrigger group, bound to "EventAcquisitionTriggerFrameID".
        /// Note the upper-case ID at the end. The bound strings copy the field names character for
        /// character except the first letter, so a string spelled with "FrameId" would pass a
        /// different name to the locator than the one this field's spelling implies.
        /// </summary>
        public readonly PropertyI64 eventAcquisitionTriggerFrameID = new PropertyI64();






        /// <summary>
        /// AcquisitionTriggerMissed is a group of its own, not a variant of AcquisitionTrigger. It
        /// has three fields of its own, bound to "EventAcquisitionTriggerMissed",
        /// "EventAcquisitionTriggerMissedTimestamp" and "EventAcquisitionTriggerMissedFrameID". Its
        /// suffixed names put Missed before Timestamp or FrameID because the suffix always follows
        /// the whole event name.
        /// </summary>
        public readonly PropertyI64 eventAcquisitionTriggerMissed = new PropertyI64();


        public readonly PropertyI64 eventAcquisitionTriggerMissedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventAcquisitionTriggerMissedFrameID = new PropertyI64();






        /// <summary>
        /// AcquisitionStart, AcquisitionEnd, AcquisitionTransferStart, AcquisitionTransferEnd and
        /// AcquisitionError follow as five more groups of three, declared and bound in that order.
        /// Together with AcquisitionTrigger and AcquisitionTriggerMissed this makes seven
        /// Acquisition groups, 7 × 3 = 21 fields. Adding the two single fields before them, the
        /// first 23 bindComponent calls are spent before the first FrameBurst name.
        /// </summary>
        public readonly PropertyI64 eventAcquisitionStart = new PropertyI64();


        public readonly PropertyI64 eventAcquisitionStartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventAcquisitionStartFrameID = new PropertyI64();






        /// <summary>
        /// As far as this class goes, a Start group and its End group are unrelated. Each has its
        /// own three fields and its own three calls, and nothing in the constructor compares them
        /// or binds one on the condition of the other.
        /// </summary>
        public readonly PropertyI64 eventAcquisitionEnd = new PropertyI64();


        public readonly PropertyI64 eventAcquisitionEndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventAcquisitionEndFrameID = new PropertyI64();






        /// <summary>
        /// Transfer groups put Transfer between Acquisition and Start or End, so
        /// eventAcquisitionTransferStartTimestamp is bound to
        /// "EventAcquisitionTransferStartTimestamp". The FrameTransferStart group further down has
        /// the same shape with Frame in place of Acquisition. The two share no fields.
        /// </summary>
        public readonly PropertyI64 eventAcquisitionTransferStart = new PropertyI64();


        public readonly PropertyI64 eventAcquisitionTransferStartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventAcquisitionTransferStartFrameID = new PropertyI64();






        public readonly PropertyI64 eventAcquisitionTransferEnd = new PropertyI64();


        public readonly PropertyI64 eventAcquisitionTransferEndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventAcquisitionTransferEndFrameID = new PropertyI64();






        /// <summary>
        /// This group is separate from the one bound to "EventError" at the end of the class. That
        /// later group has a fourth field, eventErrorCode, while this one has only the usual event,
        /// Timestamp and FrameID members.
        /// </summary>
        public readonly PropertyI64 eventAcquisitionError = new PropertyI64();


        public readonly PropertyI64 eventAcquisitionErrorTimestamp = new PropertyI64();



        public readonly PropertyI64 eventAcquisitionErrorFrameID = new PropertyI64();






        /// <summary>
        /// FrameBurstStart and FrameBurstEnd form two groups of three, six fields in all. They are
        /// bound as calls 24 through 29: 23 calls precede them, and 23 + 6 = 29.
        /// </summary>
        public readonly PropertyI64 eventFrameBurstStart = new PropertyI64();


        public readonly PropertyI64 eventFrameBurstStartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventFrameBurstStartFrameID = new PropertyI64();






        public readonly PropertyI64 eventFrameBurstEnd = new PropertyI64();


        public readonly PropertyI64 eventFrameBurstEndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventFrameBurstEndFrameID = new PropertyI64();






        /// <summary>
        /// FrameTrigger and FrameTriggerMissed mirror the AcquisitionTrigger pair above. They are
        /// two independent groups of three, and in each name Missed comes before the suffix. Their
        /// six binding calls are numbers 30 through 35.
        /// </summary>
        public readonly PropertyI64 eventFrameTrigger = new PropertyI64();


        public readonly PropertyI64 eventFrameTriggerTimestamp = new PropertyI64();



        public readonly PropertyI64 eventFrameTriggerFrameID = new PropertyI64();






        /// <summary>
        /// The Missed group keeps the full three members, unlike the temperature groups that
        /// follow. A FrameID field exists for both FrameTrigger and FrameTriggerMissed.
        /// </summary>
        public readonly PropertyI64 eventFrameTriggerMissed = new PropertyI64();


        public readonly PropertyI64 eventFrameTriggerMissedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventFrameTriggerMissedFrameID = new PropertyI64();






        /// <summary>
        /// Starts the only run of groups with two members instead of three.
        /// DeviceTemperatureStateNormal, DeviceTemperatureStateCritical and
        /// DeviceTemperatureStateOverTemperature each have the event field and a Timestamp field
        /// but no FrameID field, and the constructor binds just two names per state. Anything that
        /// assumes every event here has a FrameID field fails for these three states and for
        /// EventTest.
        /// </summary>
        public readonly PropertyI64 eventDeviceTemperatureStateNormal = new PropertyI64();


        /// <summary>
        /// Bound to "EventDeviceTemperatureStateNormalTimestamp". With no FrameID partner, this
        /// field closes its group.
        /// </summary>
        public readonly PropertyI64 eventDeviceTemperatureStateNormalTimestamp = new PropertyI64();






        /// <summary>
        /// Second temperature group, bound to "EventDeviceTemperatureStateCritical" and
        /// "EventDeviceTemperatureStateCriticalTimestamp". The three temperature groups take 3 × 2
        /// = 6 calls, numbers 36 through 41.
        /// </summary>
        public readonly PropertyI64 eventDeviceTemperatureStateCritical = new PropertyI64();


        public readonly PropertyI64 eventDeviceTemperatureStateCriticalTimestamp = new PropertyI64();






        /// <summary>
        /// Last and longest temperature name, "EventDeviceTemperatureStateOverTemperature". Its
        /// Timestamp field is bound to the same text plus "Timestamp", and there is no FrameID
        /// member.
        /// </summary>
        public readonly PropertyI64 eventDeviceTemperatureStateOverTemperature = new PropertyI64();


        public readonly PropertyI64 eventDeviceTemperatureStateOverTemperatureTimestamp = new PropertyI64();






        /// <summary>
        /// FrameStart, FrameEnd, FrameTransferStart and FrameTransferEnd return to the three-member
        /// shape. They come after the temperature groups rather than next to FrameBurst and
        /// FrameTrigger, and the constructor binds them at that same position. Their 4 × 3 = 12
        /// calls are numbers 42 through 53.
        /// </summary>
        public readonly PropertyI64 eventFrameStart = new PropertyI64();


        public readonly PropertyI64 eventFrameStartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventFrameStartFrameID = new PropertyI64();






        public readonly PropertyI64 eventFrameEnd = new PropertyI64();


        public readonly PropertyI64 eventFrameEndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventFrameEndFrameID = new PropertyI64();






        /// <summary>
        /// FrameTransferStart and FrameTransferEnd pair with the Acquisition transfer groups in
        /// naming only. Each has its own fields and binding calls, and none of them is shared with
        /// an Acquisition group.
        /// </summary>
        public readonly PropertyI64 eventFrameTransferStart = new PropertyI64();


        public readonly PropertyI64 eventFrameTransferStartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventFrameTransferStartFrameID = new PropertyI64();






        public readonly PropertyI64 eventFrameTransferEnd = new PropertyI64();


        public readonly PropertyI64 eventFrameTransferEndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventFrameTransferEndFrameID = new PropertyI64();






        /// <summary>
        /// LineTrigger, LineTriggerMissed, LineStart and LineEnd are four groups with no index in
        /// their names. They are distinct from the numbered Line0 to Line14 edge groups further
        /// down, whose names put a digit right after Line. These twelve fields are bound by calls
        /// 54 through 65.
        /// </summary>
        public readonly PropertyI64 eventLineTrigger = new PropertyI64();


        public readonly PropertyI64 eventLineTriggerTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLineTriggerFrameID = new PropertyI64();






        public readonly PropertyI64 eventLineTriggerMissed = new PropertyI64();


        public readonly PropertyI64 eventLineTriggerMissedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLineTriggerMissedFrameID = new PropertyI64();






        /// <summary>
        /// LineStart and LineEnd follow the plain three-member pattern. For example,
        /// eventLineEndFrameID is bound to "EventLineEndFrameID".
        /// </summary>
        public readonly PropertyI64 eventLineStart = new PropertyI64();


        public readonly PropertyI64 eventLineStartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLineStartFrameID = new PropertyI64();






        public readonly PropertyI64 eventLineEnd = new PropertyI64();


        public readonly PropertyI64 eventLineEndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLineEndFrameID = new PropertyI64();






        /// <summary>
        /// ExposureStart and ExposureEnd are two more groups of three, bound as calls 66 through
        /// 71.
        /// </summary>
        public readonly PropertyI64 eventExposureStart = new PropertyI64();


        public readonly PropertyI64 eventExposureStartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventExposureStartFrameID = new PropertyI64();






        public readonly PropertyI64 eventExposureEnd = new PropertyI64();


        public readonly PropertyI64 eventExposureEndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventExposureEndFrameID = new PropertyI64();






        /// <summary>
        /// ActionLate and PrimaryApplicationSwitch are one group of three each, bound as calls 72
        /// to 74 and 75 to 77. Neither has a matching Start or End partner group.
        /// </summary>
        public readonly PropertyI64 eventActionLate = new PropertyI64();


        public readonly PropertyI64 eventActionLateTimestamp = new PropertyI64();



        public readonly PropertyI64 eventActionLateFrameID = new PropertyI64();






        public readonly PropertyI64 eventPrimaryApplicationSwitch = new PropertyI64();


        public readonly PropertyI64 eventPrimaryApplicationSwitchTimestamp = new PropertyI64();



        public readonly PropertyI64 eventPrimaryApplicationSwitchFrameID = new PropertyI64();






        /// <summary>
        /// EventTest is the fourth and last two-member group. It has only eventTest and
        /// eventTestTimestamp, bound to "EventTest" and "EventTestTimestamp" as calls 78 and 79,
        /// with no FrameID field.
        /// </summary>
        public readonly PropertyI64 eventTest = new PropertyI64();


        public readonly PropertyI64 eventTestTimestamp = new PropertyI64();






        /// <summary>
        /// Counter groups carry an index between Counter and Start. There are fifteen indices, 0
        /// through 14, from eventCounter0Start to eventCounter14Start. All fifteen Start groups
        /// come first, then all fifteen End groups, so the counters take 2 × 15 × 3 = 90 fields.
        /// Because the index belongs to the event name, the suffix follows Start, giving
        /// "EventCounter0StartTimestamp". EventCounter0Start is bound by call 80.
        /// </summary>
        public readonly PropertyI64 eventCounter0Start = new PropertyI64();


        /// <summary>
        /// Bound to "EventCounter0StartTimestamp", the second member of the first counter group.
        /// </summary>
        public readonly PropertyI64 eventCounter0StartTimestamp = new PropertyI64();



        /// <summary>
        /// Bound to "EventCounter0StartFrameID". The next group moves to index 1 rather than to the
        /// End event for index 0.
        /// </summary>
        public readonly PropertyI64 eventCounter0StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter1Start = new PropertyI64();


        public readonly PropertyI64 eventCounter1StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter1StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter2Start = new PropertyI64();


        public readonly PropertyI64 eventCounter2StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter2StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter3Start = new PropertyI64();


        public readonly PropertyI64 eventCounter3StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter3StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter4Start = new PropertyI64();


        public readonly PropertyI64 eventCounter4StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter4StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter5Start = new PropertyI64();


        public readonly PropertyI64 eventCounter5StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter5StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter6Start = new PropertyI64();


        public readonly PropertyI64 eventCounter6StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter6StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter7Start = new PropertyI64();


        public readonly PropertyI64 eventCounter7StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter7StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter8Start = new PropertyI64();


        public readonly PropertyI64 eventCounter8StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter8StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter9Start = new PropertyI64();


        public readonly PropertyI64 eventCounter9StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter9StartFrameID = new PropertyI64();






        /// <summary>
        /// From index 10 the number has two digits. The names are plain text, so
        /// "EventCounter10Start" and "EventCounter1Start" are different strings bound to different
        /// fields. This class passes each one as a whole and never derives one from another.
        /// </summary>
        public readonly PropertyI64 eventCounter10Start = new PropertyI64();


        public readonly PropertyI64 eventCounter10StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter10StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter11Start = new PropertyI64();


        public readonly PropertyI64 eventCounter11StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter11StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter12Start = new PropertyI64();


        public readonly PropertyI64 eventCounter12StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter12StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter13Start = new PropertyI64();


        public readonly PropertyI64 eventCounter13StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter13StartFrameID = new PropertyI64();






        /// <summary>
        /// Index 14 is the highest in every numbered family here, and no index 15 appears anywhere.
        /// The constructor has no loop that builds names from a count. Supporting another index
        /// means adding three field declarations and three matching bindComponent calls by hand for
        /// each family.
        /// </summary>
        public readonly PropertyI64 eventCounter14Start = new PropertyI64();


        public readonly PropertyI64 eventCounter14StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter14StartFrameID = new PropertyI64();






        /// <summary>
        /// The fifteen counter End groups start here, again indexed 0 through 14. Their names swap
        /// Start for End, so eventCounter0EndTimestamp is bound to "EventCounter0EndTimestamp". The
        /// counter block's 90 calls run from number 80 to number 169, since 80 + 90 − 1 = 169.
        /// </summary>
        public readonly PropertyI64 eventCounter0End = new PropertyI64();


        public readonly PropertyI64 eventCounter0EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter0EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter1End = new PropertyI64();


        public readonly PropertyI64 eventCounter1EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter1EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter2End = new PropertyI64();


        public readonly PropertyI64 eventCounter2EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter2EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter3End = new PropertyI64();


        public readonly PropertyI64 eventCounter3EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter3EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter4End = new PropertyI64();


        public readonly PropertyI64 eventCounter4EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter4EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter5End = new PropertyI64();


        public readonly PropertyI64 eventCounter5EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter5EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter6End = new PropertyI64();


        public readonly PropertyI64 eventCounter6EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter6EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter7End = new PropertyI64();


        public readonly PropertyI64 eventCounter7EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter7EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter8End = new PropertyI64();


        public readonly PropertyI64 eventCounter8EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter8EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter9End = new PropertyI64();


        public readonly PropertyI64 eventCounter9EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter9EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter10End = new PropertyI64();


        public readonly PropertyI64 eventCounter10EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter10EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter11End = new PropertyI64();


        public readonly PropertyI64 eventCounter11EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter11EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter12End = new PropertyI64();


        public readonly PropertyI64 eventCounter12EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter12EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventCounter13End = new PropertyI64();


        public readonly PropertyI64 eventCounter13EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter13EndFrameID = new PropertyI64();






        /// <summary>
        /// Last counter group, bound to "EventCounter14End", "EventCounter14EndTimestamp" and
        /// "EventCounter14EndFrameID". The timer block starts with the next field.
        /// </summary>
        public readonly PropertyI64 eventCounter14End = new PropertyI64();


        public readonly PropertyI64 eventCounter14EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventCounter14EndFrameID = new PropertyI64();






        /// <summary>
        /// Timer groups copy the counter layout exactly: index 0 through 14 between Timer and
        /// Start, fifteen Start groups and then fifteen End groups, 90 fields. Their bindComponent
        /// calls are numbers 170 through 259. For example, eventTimer3StartFrameID is bound to
        /// "EventTimer3StartFrameID".
        /// </summary>
        public readonly PropertyI64 eventTimer0Start = new PropertyI64();


        public readonly PropertyI64 eventTimer0StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer0StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer1Start = new PropertyI64();


        public readonly PropertyI64 eventTimer1StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer1StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer2Start = new PropertyI64();


        public readonly PropertyI64 eventTimer2StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer2StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer3Start = new PropertyI64();


        public readonly PropertyI64 eventTimer3StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer3StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer4Start = new PropertyI64();


        public readonly PropertyI64 eventTimer4StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer4StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer5Start = new PropertyI64();


        public readonly PropertyI64 eventTimer5StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer5StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer6Start = new PropertyI64();


        public readonly PropertyI64 eventTimer6StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer6StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer7Start = new PropertyI64();


        public readonly PropertyI64 eventTimer7StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer7StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer8Start = new PropertyI64();


        public readonly PropertyI64 eventTimer8StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer8StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer9Start = new PropertyI64();


        public readonly PropertyI64 eventTimer9StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer9StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer10Start = new PropertyI64();


        public readonly PropertyI64 eventTimer10StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer10StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer11Start = new PropertyI64();


        public readonly PropertyI64 eventTimer11StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer11StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer12Start = new PropertyI64();


        public readonly PropertyI64 eventTimer12StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer12StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer13Start = new PropertyI64();


        public readonly PropertyI64 eventTimer13StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer13StartFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer14Start = new PropertyI64();


        public readonly PropertyI64 eventTimer14StartTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer14StartFrameID = new PropertyI64();






        /// <summary>
        /// The fifteen timer End groups begin here. eventTimer0End is bound to "EventTimer0End",
        /// and the last of them, eventTimer14EndFrameID, ends the timer block at call 259.
        /// </summary>
        public readonly PropertyI64 eventTimer0End = new PropertyI64();


        public readonly PropertyI64 eventTimer0EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer0EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer1End = new PropertyI64();


        public readonly PropertyI64 eventTimer1EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer1EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer2End = new PropertyI64();


        public readonly PropertyI64 eventTimer2EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer2EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer3End = new PropertyI64();


        public readonly PropertyI64 eventTimer3EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer3EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer4End = new PropertyI64();


        public readonly PropertyI64 eventTimer4EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer4EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer5End = new PropertyI64();


        public readonly PropertyI64 eventTimer5EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer5EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer6End = new PropertyI64();


        public readonly PropertyI64 eventTimer6EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer6EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer7End = new PropertyI64();


        public readonly PropertyI64 eventTimer7EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer7EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer8End = new PropertyI64();


        public readonly PropertyI64 eventTimer8EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer8EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer9End = new PropertyI64();


        public readonly PropertyI64 eventTimer9EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer9EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer10End = new PropertyI64();


        public readonly PropertyI64 eventTimer10EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer10EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer11End = new PropertyI64();


        public readonly PropertyI64 eventTimer11EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer11EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer12End = new PropertyI64();


        public readonly PropertyI64 eventTimer12EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer12EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer13End = new PropertyI64();


        public readonly PropertyI64 eventTimer13EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer13EndFrameID = new PropertyI64();






        public readonly PropertyI64 eventTimer14End = new PropertyI64();


        public readonly PropertyI64 eventTimer14EndTimestamp = new PropertyI64();



        public readonly PropertyI64 eventTimer14EndFrameID = new PropertyI64();






        /// <summary>
        /// Encoder groups use Stopped and Restarted instead of Start and End, again with indices 0
        /// through 14. The fifteen Stopped groups come first, so eventEncoder0Stopped,
        /// eventEncoder0StoppedTimestamp and eventEncoder0StoppedFrameID are bound as calls 260,
        /// 261 and 262. The encoder block holds 2 × 15 × 3 = 90 fields and ends at call 349.
        /// </summary>
        public readonly PropertyI64 eventEncoder0Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder0StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder0StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder1Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder1StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder1StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder2Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder2StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder2StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder3Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder3StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder3StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder4Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder4StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder4StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder5Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder5StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder5StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder6Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder6StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder6StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder7Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder7StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder7StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder8Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder8StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder8StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder9Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder9StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder9StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder10Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder10StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder10StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder11Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder11StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder11StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder12Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder12StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder12StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder13Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder13StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder13StoppedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder14Stopped = new PropertyI64();


        public readonly PropertyI64 eventEncoder14StoppedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder14StoppedFrameID = new PropertyI64();






        /// <summary>
        /// The fifteen Restarted groups follow all the Stopped groups rather than alternating with
        /// them. eventEncoder0Restarted is bound to "EventEncoder0Restarted" as call 305, because
        /// the Stopped groups used 45 calls starting at 260.
        /// </summary>
        public readonly PropertyI64 eventEncoder0Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder0RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder0RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder1Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder1RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder1RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder2Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder2RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder2RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder3Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder3RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder3RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder4Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder4RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder4RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder5Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder5RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder5RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder6Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder6RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder6RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder7Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder7RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder7RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder8Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder8RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder8RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder9Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder9RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder9RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder10Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder10RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder10RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder11Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder11RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder11RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder12Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder12RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder12RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder13Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder13RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder13RestartedFrameID = new PropertyI64();






        public readonly PropertyI64 eventEncoder14Restarted = new PropertyI64();


        public readonly PropertyI64 eventEncoder14RestartedTimestamp = new PropertyI64();



        public readonly PropertyI64 eventEncoder14RestartedFrameID = new PropertyI64();






        /// <summary>
        /// Line edge groups carry the index between Line and the edge kind, as in
        /// "EventLine0RisingEdge". There are three edge kinds, RisingEdge, FallingEdge and AnyEdge,
        /// each with fifteen indices and three members, so 3 × 15 × 3 = 135 fields. They are bound
        /// as calls 350 through 484.
        /// </summary>
        public readonly PropertyI64 eventLine0RisingEdge = new PropertyI64();


        /// <summary>
        /// Bound to "EventLine0RisingEdgeTimestamp". The suffix follows the edge kind, not the
        /// index.
        /// </summary>
        public readonly PropertyI64 eventLine0RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine0RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine1RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine1RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine1RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine2RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine2RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine2RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine3RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine3RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine3RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine4RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine4RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine4RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine5RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine5RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine5RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine6RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine6RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine6RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine7RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine7RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine7RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine8RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine8RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine8RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine9RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine9RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine9RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine10RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine10RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine10RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine11RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine11RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine11RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine12RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine12RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine12RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine13RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine13RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine13RisingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine14RisingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine14RisingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine14RisingEdgeFrameID = new PropertyI64();






        /// <summary>
        /// The fifteen FallingEdge groups begin here, after all fifteen RisingEdge groups.
        /// eventLine0FallingEdge is bound as call 395, since the rising groups took 45 calls from
        /// 350.
        /// </summary>
        public readonly PropertyI64 eventLine0FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine0FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine0FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine1FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine1FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine1FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine2FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine2FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine2FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine3FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine3FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine3FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine4FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine4FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine4FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine5FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine5FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine5FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine6FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine6FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine6FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine7FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine7FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine7FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine8FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine8FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine8FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine9FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine9FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine9FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine10FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine10FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine10FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine11FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine11FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine11FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine12FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine12FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine12FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine13FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine13FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine13FallingEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine14FallingEdge = new PropertyI64();


        public readonly PropertyI64 eventLine14FallingEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine14FallingEdgeFrameID = new PropertyI64();






        /// <summary>
        /// The fifteen AnyEdge groups close the line block. They are separate fields and calls, not
        /// a combination of the rising and falling fields. eventLine0AnyEdge is bound as call 440,
        /// and eventLine14AnyEdgeFrameID as call 484.
        /// </summary>
        public readonly PropertyI64 eventLine0AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine0AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine0AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine1AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine1AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine1AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine2AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine2AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine2AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine3AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine3AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine3AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine4AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine4AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine4AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine5AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine5AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine5AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine6AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine6AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine6AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine7AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine7AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine7AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine8AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine8AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine8AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine9AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine9AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine9AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine10AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine10AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine10AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine11AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine11AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine11AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine12AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine12AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine12AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine13AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine13AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine13AnyEdgeFrameID = new PropertyI64();






        public readonly PropertyI64 eventLine14AnyEdge = new PropertyI64();


        public readonly PropertyI64 eventLine14AnyEdgeTimestamp = new PropertyI64();



        public readonly PropertyI64 eventLine14AnyEdgeFrameID = new PropertyI64();






        /// <summary>
        /// LinkTrigger groups put the index at the end of the event name, "EventLinkTrigger0".
        /// Unlike the counter, timer, encoder and line groups, nothing sits between the index and
        /// the suffix, giving "EventLinkTrigger0Timestamp" and "EventLinkTrigger0FrameID". Fifteen
        /// groups, indices 0 through 14, give 45 fields bound as calls 485 through 529.
        /// </summary>
        public readonly PropertyI64 eventLinkTrigger0 = new PropertyI64();


        /// <summary>
        /// Bound to "EventLinkTrigger0Timestamp". Because the index ends the event name, the suffix
        /// comes right after the digit.
        /// </summary>
        public readonly PropertyI64 eventLinkTrigger0Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger0FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger1 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger1Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger1FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger2 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger2Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger2FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger3 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger3Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger3FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger4 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger4Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger4FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger5 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger5Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger5FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger6 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger6Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger6FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger7 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger7Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger7FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger8 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger8Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger8FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger9 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger9Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger9FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger10 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger10Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger10FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger11 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger11Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger11FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger12 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger12Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger12FrameID = new PropertyI64();






        public readonly PropertyI64 eventLinkTrigger13 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger13Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger13FrameID = new PropertyI64();






        /// <summary>
        /// Last numbered group in the class. eventLinkTrigger14FrameID is bound by call 529,
        /// leaving four calls for the error group.
        /// </summary>
        public readonly PropertyI64 eventLinkTrigger14 = new PropertyI64();


        public readonly PropertyI64 eventLinkTrigger14Timestamp = new PropertyI64();



        public readonly PropertyI64 eventLinkTrigger14FrameID = new PropertyI64();






        /// <summary>
        /// The error group is the only group with four members: eventError, eventErrorTimestamp,
        /// eventErrorFrameID and eventErrorCode. They are bound in that order as calls 530 through
        /// 533. It is unrelated to the AcquisitionError group near the top.
        /// </summary>
        public readonly PropertyI64 eventError = new PropertyI64();


        public readonly PropertyI64 eventErrorTimestamp = new PropertyI64();



        public readonly PropertyI64 eventErrorFrameID = new PropertyI64();






        /// <summary>
        /// Last field declared and last field bound, to "EventErrorCode". It has no Timestamp or
        /// FrameID companion of its own and stays a single field inside the error group.
        /// </summary>
        public readonly PropertyI64 eventErrorCode = new PropertyI64();


        /// <summary>
        /// Does all the work of the class in fixed steps: check the device, build a locator for the
        /// requested setting, set the search base, then bind every field. Nothing is bound until
        /// the earlier steps have run. The instance never keeps the locator, so after this
        /// constructor returns, the fields are all it holds.
        /// </summary>
        public EventControl(Device device, string settingName)
        {
            // Runs before the locator exists. If this call returns, the bindings below run against
            // a device that passed the dilGenICam check. Moving it below the locator line would
            // let a locator be built for a device this check has not yet seen.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            // The locator is a local variable built from the device, the list type dltSetting and
            // settingName ("Base" when the one-argument constructor is used). The same object
            // makes the search-base call and all 533 binding calls. It is not stored in a field.
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            // Sets the search base before any bindComponent call. The component names passed
            // afterwards are bare names such as "EventSelector", with no "Camera/GenICam" prefix.
            // The base is set once, through the locator's own searchbase_id, and every later call
            // shares it.
            locator.bindSearchBase(locator.searchbase_id,"Camera/GenICam");
            // First of the 533 binding calls. Each call passes one field and the field name with
            // its first letter in upper case. The calls follow the field declaration order
            // exactly, so a missing or doubled binding shows up as a break in the alignment
            // between the two lists.
            locator.bindComponent(eventSelector, "EventSelector");
            locator.bindComponent(eventNotification, "EventNotification");
            // Calls 3 through 23 bind the seven Acquisition groups, three calls per group. That
            // gives 2 + 7 × 3 = 23 calls including the two single fields above.
            locator.bindComponent(eventAcquisitionTrigger, "EventAcquisitionTrigger");
            locator.bindComponent(eventAcquisitionTriggerTimestamp, "EventAcquisitionTriggerTimestamp");
            locator.bindComponent(eventAcquisitionTriggerFrameID, "EventAcquisitionTriggerFrameID");
            locator.bindComponent(eventAcquisitionTriggerMissed, "EventAcquisitionTriggerMissed");
            locator.bindComponent(eventAcquisitionTriggerMissedTimestamp, "EventAcquisitionTriggerMissedTimestamp");
            locator.bindComponent(eventAcquisitionTriggerMissedFrameID, "EventAcquisitionTriggerMissedFrameID");
            locator.bindComponent(eventAcquisitionStart, "EventAcquisitionStart");
            locator.bindComponent(eventAcquisitionStartTimestamp, "EventAcquisitionStartTimestamp");
            locator.bindComponent(eventAcquisitionStartFrameID, "EventAcquisitionStartFrameID");
            locator.bindComponent(eventAcquisitionEnd, "EventAcquisitionEnd");
            locator.bindComponent(eventAcquisitionEndTimestamp, "EventAcquisitionEndTimestamp");
            locator.bindComponent(eventAcquisitionEndFrameID, "EventAcquisitionEndFrameID");
            locator.bindComponent(eventAcquisitionTransferStart, "EventAcquisitionTransferStart");
            locator.bindComponent(eventAcquisitionTransferStartTimestamp, "EventAcquisitionTransferStartTimestamp");
            locator.bindComponent(eventAcquisitionTransferStartFrameID, "EventAcquisitionTransferStartFrameID");
            locator.bindComponent(eventAcquisitionTransferEnd, "EventAcquisitionTransferEnd");
            locator.bindComponent(eventAcquisitionTransferEndTimestamp, "EventAcquisitionTransferEndTimestamp");
            locator.bindComponent(eventAcquisitionTransferEndFrameID, "EventAcquisitionTransferEndFrameID");
            locator.bindComponent(eventAcquisitionError, "EventAcquisitionError");
            locator.bindComponent(eventAcquisitionErrorTimestamp, "EventAcquisitionErrorTimestamp");
            locator.bindComponent(eventAcquisitionErrorFrameID, "EventAcquisitionErrorFrameID");
            locator.bindComponent(eventFrameBurstStart, "EventFrameBurstStart");
            locator.bindComponent(eventFrameBurstStartTimestamp, "EventFrameBurstStartTimestamp");
            locator.bindComponent(eventFrameBurstStartFrameID, "EventFrameBurstStartFrameID");
            locator.bindComponent(eventFrameBurstEnd, "EventFrameBurstEnd");
            locator.bindComponent(eventFrameBurstEndTimestamp, "EventFrameBurstEndTimestamp");
            locator.bindComponent(eventFrameBurstEndFrameID, "EventFrameBurstEndFrameID");
            locator.bindComponent(eventFrameTrigger, "EventFrameTrigger");
            locator.bindComponent(eventFrameTriggerTimestamp, "EventFrameTriggerTimestamp");
            locator.bindComponent(eventFrameTriggerFrameID, "EventFrameTriggerFrameID");
            locator.bindComponent(eventFrameTriggerMissed, "EventFrameTriggerMissed");
            locator.bindComponent(eventFrameTriggerMissedTimestamp, "EventFrameTriggerMissedTimestamp");
            locator.bindComponent(eventFrameTriggerMissedFrameID, "EventFrameTriggerMissedFrameID");
            // The temperature states take two calls each because their groups have no FrameID
            // member. These six calls are numbers 36 through 41.
            locator.bindComponent(eventDeviceTemperatureStateNormal, "EventDeviceTemperatureStateNormal");
            locator.bindComponent(eventDeviceTemperatureStateNormalTimestamp, "EventDeviceTemperatureStateNormalTimestamp");
            locator.bindComponent(eventDeviceTemperatureStateCritical, "EventDeviceTemperatureStateCritical");
            locator.bindComponent(eventDeviceTemperatureStateCriticalTimestamp, "EventDeviceTemperatureStateCriticalTimestamp");
            locator.bindComponent(eventDeviceTemperatureStateOverTemperature, "EventDeviceTemperatureStateOverTemperature");
            locator.bindComponent(eventDeviceTemperatureStateOverTemperatureTimestamp, "EventDeviceTemperatureStateOverTemperatureTimestamp");
            locator.bindComponent(eventFrameStart, "EventFrameStart");
            locator.bindComponent(eventFrameStartTimestamp, "EventFrameStartTimestamp");
            locator.bindComponent(eventFrameStartFrameID, "EventFrameStartFrameID");
            locator.bindComponent(eventFrameEnd, "EventFrameEnd");
            locator.bindComponent(eventFrameEndTimestamp, "EventFrameEndTimestamp");
            locator.bindComponent(eventFrameEndFrameID, "EventFrameEndFrameID");
            locator.bindComponent(eventFrameTransferStart, "EventFrameTransferStart");
            locator.bindComponent(eventFrameTransferStartTimestamp, "EventFrameTransferStartTimestamp");
            locator.bindComponent(eventFrameTransferStartFrameID, "EventFrameTransferStartFrameID");
            locator.bindComponent(eventFrameTransferEnd, "EventFrameTransferEnd");
            locator.bindComponent(eventFrameTransferEndTimestamp, "EventFrameTransferEndTimestamp");
            locator.bindComponent(eventFrameTransferEndFrameID, "EventFrameTransferEndFrameID");
            locator.bindComponent(eventLineTrigger, "EventLineTrigger");
            locator.bindComponent(eventLineTriggerTimestamp, "EventLineTriggerTimestamp");
            locator.bindComponent(eventLineTriggerFrameID, "EventLineTriggerFrameID");
            locator.bindComponent(eventLineTriggerMissed, "EventLineTriggerMissed");
            locator.bindComponent(eventLineTriggerMissedTimestamp, "EventLineTriggerMissedTimestamp");
            locator.bindComponent(eventLineTriggerMissedFrameID, "EventLineTriggerMissedFrameID");
            locator.bindComponent(eventLineStart, "EventLineStart");
            locator.bindComponent(eventLineStartTimestamp, "EventLineStartTimestamp");
            locator.bindComponent(eventLineStartFrameID, "EventLineStartFrameID");
            locator.bindComponent(eventLineEnd, "EventLineEnd");
            locator.bindComponent(eventLineEndTimestamp, "EventLineEndTimestamp");
            locator.bindComponent(eventLineEndFrameID, "EventLineEndFrameID");
            locator.bindComponent(eventExposureStart, "EventExposureStart");
            locator.bindComponent(eventExposureStartTimestamp, "EventExposureStartTimestamp");
            locator.bindComponent(eventExposureStartFrameID, "EventExposureStartFrameID");
            locator.bindComponent(eventExposureEnd, "EventExposureEnd");
            locator.bindComponent(eventExposureEndTimestamp, "EventExposureEndTimestamp");
            locator.bindComponent(eventExposureEndFrameID, "EventExposureEndFrameID");
            locator.bindComponent(eventActionLate, "EventActionLate");
            locator.bindComponent(eventActionLateTimestamp, "EventActionLateTimestamp");
            locator.bindComponent(eventActionLateFrameID, "EventActionLateFrameID");
            locator.bindComponent(eventPrimaryApplicationSwitch, "EventPrimaryApplicationSwitch");
            locator.bindComponent(eventPrimaryApplicationSwitchTimestamp, "EventPrimaryApplicationSwitchTimestamp");
            locator.bindComponent(eventPrimaryApplicationSwitchFrameID, "EventPrimaryApplicationSwitchFrameID");
            // EventTest also takes two calls, numbers 78 and 79. These are the last two-member
            // group before the numbered blocks begin.
            locator.bindComponent(eventTest, "EventTest");
            locator.bindComponent(eventTestTimestamp, "EventTestTimestamp");
            // Counter block, call 80 onward: fifteen Start groups, then fifteen End groups, three
            // calls each, ending at call 169.
            locator.bindComponent(eventCounter0Start, "EventCounter0Start");
            locator.bindComponent(eventCounter0StartTimestamp, "EventCounter0StartTimestamp");
            locator.bindComponent(eventCounter0StartFrameID, "EventCounter0StartFrameID");
            locator.bindComponent(eventCounter1Start, "EventCounter1Start");
            locator.bindComponent(eventCounter1StartTimestamp, "EventCounter1StartTimestamp");
            locator.bindComponent(eventCounter1StartFrameID, "EventCounter1StartFrameID");
            locator.bindComponent(eventCounter2Start, "EventCounter2Start");
            locator.bindComponent(eventCounter2StartTimestamp, "EventCounter2StartTimestamp");
            locator.bindComponent(eventCounter2StartFrameID, "EventCounter2StartFrameID");
            locator.bindComponent(eventCounter3Start, "EventCounter3Start");
            locator.bindComponent(eventCounter3StartTimestamp, "EventCounter3StartTimestamp");
            locator.bindComponent(eventCounter3StartFrameID, "EventCounter3StartFrameID");
            locator.bindComponent(eventCounter4Start, "EventCounter4Start");
            locator.bindComponent(eventCounter4StartTimestamp, "EventCounter4StartTimestamp");
            locator.bindComponent(eventCounter4StartFrameID, "EventCounter4StartFrameID");
            locator.bindComponent(eventCounter5Start, "EventCounter5Start");
            locator.bindComponent(eventCounter5StartTimestamp, "EventCounter5StartTimestamp");
            locator.bindComponent(eventCounter5StartFrameID, "EventCounter5StartFrameID");
            locator.bindComponent(eventCounter6Start, "EventCounter6Start");
            locator.bindComponent(eventCounter6StartTimestamp, "EventCounter6StartTimestamp");
            locator.bindComponent(eventCounter6StartFrameID, "EventCounter6StartFrameID");
            locator.bindComponent(eventCounter7Start, "EventCounter7Start");
            locator.bindComponent(eventCounter7StartTimestamp, "EventCounter7StartTimestamp");
            locator.bindComponent(eventCounter7StartFrameID, "EventCounter7StartFrameID");
            locator.bindComponent(eventCounter8Start, "EventCounter8Start");
            locator.bindComponent(eventCounter8StartTimestamp, "EventCounter8StartTimestamp");
            locator.bindComponent(eventCounter8StartFrameID, "EventCounter8StartFrameID");
            locator.bindComponent(eventCounter9Start, "EventCounter9Start");
            locator.bindComponent(eventCounter9StartTimestamp, "EventCounter9StartTimestamp");
            locator.bindComponent(eventCounter9StartFrameID, "EventCounter9StartFrameID");
            locator.bindComponent(eventCounter10Start, "EventCounter10Start");
            locator.bindComponent(eventCounter10StartTimestamp, "EventCounter10StartTimestamp");
            locator.bindComponent(eventCounter10StartFrameID, "EventCounter10StartFrameID");
            locator.bindComponent(eventCounter11Start, "EventCounter11Start");
            locator.bindComponent(eventCounter11StartTimestamp, "EventCounter11StartTimestamp");
            locator.bindComponent(eventCounter11StartFrameID, "EventCounter11StartFrameID");
            locator.bindComponent(eventCounter12Start, "EventCounter12Start");
            locator.bindComponent(eventCounter12StartTimestamp, "EventCounter12StartTimestamp");
            locator.bindComponent(eventCounter12StartFrameID, "EventCounter12StartFrameID");
            locator.bindComponent(eventCounter13Start, "EventCounter13Start");
            locator.bindComponent(eventCounter13StartTimestamp, "EventCounter13StartTimestamp");
            locator.bindComponent(eventCounter13StartFrameID, "EventCounter13StartFrameID");
            locator.bindComponent(eventCounter14Start, "EventCounter14Start");
            locator.bindComponent(eventCounter14StartTimestamp, "EventCounter14StartTimestamp");
            locator.bindComponent(eventCounter14StartFrameID, "EventCounter14StartFrameID");
            // First counter End call, number 125. The fifteen Start groups used 45 calls from 80,
            // and 80 + 45 = 125.
            locator.bindComponent(eventCounter0End, "EventCounter0End");
            locator.bindComponent(eventCounter0EndTimestamp, "EventCounter0EndTimestamp");
            locator.bindComponent(eventCounter0EndFrameID, "EventCounter0EndFrameID");
            locator.bindComponent(eventCounter1End, "EventCounter1End");
            locator.bindComponent(eventCounter1EndTimestamp, "EventCounter1EndTimestamp");
            locator.bindComponent(eventCounter1EndFrameID, "EventCounter1EndFrameID");
            locator.bindComponent(eventCounter2End, "EventCounter2End");
            locator.bindComponent(eventCounter2EndTimestamp, "EventCounter2EndTimestamp");
            locator.bindComponent(eventCounter2EndFrameID, "EventCounter2EndFrameID");
            locator.bindComponent(eventCounter3End, "EventCounter3End");
            locator.bindComponent(eventCounter3EndTimestamp, "EventCounter3EndTimestamp");
            locator.bindComponent(eventCounter3EndFrameID, "EventCounter3EndFrameID");
            locator.bindComponent(eventCounter4End, "EventCounter4End");
            locator.bindComponent(eventCounter4EndTimestamp, "EventCounter4EndTimestamp");
            locator.bindComponent(eventCounter4EndFrameID, "EventCounter4EndFrameID");
            locator.bindComponent(eventCounter5End, "EventCounter5End");
            locator.bindComponent(eventCounter5EndTimestamp, "EventCounter5EndTimestamp");
            locator.bindComponent(eventCounter5EndFrameID, "EventCounter5EndFrameID");
            locator.bindComponent(eventCounter6End, "EventCounter6End");
            locator.bindComponent(eventCounter6EndTimestamp, "EventCounter6EndTimestamp");
            locator.bindComponent(eventCounter6EndFrameID, "EventCounter6EndFrameID");
            locator.bindComponent(eventCounter7End, "EventCounter7End");
            locator.bindComponent(eventCounter7EndTimestamp, "EventCounter7EndTimestamp");
            locator.bindComponent(eventCounter7EndFrameID, "EventCounter7EndFrameID");
            locator.bindComponent(eventCounter8End, "EventCounter8End");
            locator.bindComponent(eventCounter8EndTimestamp, "EventCounter8EndTimestamp");
            locator.bindComponent(eventCounter8EndFrameID, "EventCounter8EndFrameID");
            locator.bindComponent(eventCounter9End, "EventCounter9End");
            locator.bindComponent(eventCounter9EndTimestamp, "EventCounter9EndTimestamp");
            locator.bindComponent(eventCounter9EndFrameID, "EventCounter9EndFrameID");
            locator.bindComponent(eventCounter10End, "EventCounter10End");
            locator.bindComponent(eventCounter10EndTimestamp, "EventCounter10EndTimestamp");
            locator.bindComponent(eventCounter10EndFrameID, "EventCounter10EndFrameID");
            locator.bindComponent(eventCounter11End, "EventCounter11End");
            locator.bindComponent(eventCounter11EndTimestamp, "EventCounter11EndTimestamp");
            locator.bindComponent(eventCounter11EndFrameID, "EventCounter11EndFrameID");
            locator.bindComponent(eventCounter12End, "EventCounter12End");
            locator.bindComponent(eventCounter12EndTimestamp, "EventCounter12EndTimestamp");
            locator.bindComponent(eventCounter12EndFrameID, "EventCounter12EndFrameID");
            locator.bindComponent(eventCounter13End, "EventCounter13End");
            locator.bindComponent(eventCounter13EndTimestamp, "EventCounter13EndTimestamp");
            locator.bindComponent(eventCounter13EndFrameID, "EventCounter13EndFrameID");
            locator.bindComponent(eventCounter14End, "EventCounter14End");
            locator.bindComponent(eventCounter14EndTimestamp, "EventCounter14EndTimestamp");
            locator.bindComponent(eventCounter14EndFrameID, "EventCounter14EndFrameID");
            // Timer block, calls 170 through 259, in the same Start-then-End layout as the
            // counters.
            locator.bindComponent(eventTimer0Start, "EventTimer0Start");
            locator.bindComponent(eventTimer0StartTimestamp, "EventTimer0StartTimestamp");
            locator.bindComponent(eventTimer0StartFrameID, "EventTimer0StartFrameID");
            locator.bindComponent(eventTimer1Start, "EventTimer1Start");
            locator.bindComponent(eventTimer1StartTimestamp, "EventTimer1StartTimestamp");
            locator.bindComponent(eventTimer1StartFrameID, "EventTimer1StartFrameID");
            locator.bindComponent(eventTimer2Start, "EventTimer2Start");
            locator.bindComponent(eventTimer2StartTimestamp, "EventTimer2StartTimestamp");
            locator.bindComponent(eventTimer2StartFrameID, "EventTimer2StartFrameID");
            locator.bindComponent(eventTimer3Start, "EventTimer3Start");
            locator.bindComponent(eventTimer3StartTimestamp, "EventTimer3StartTimestamp");
            locator.bindComponent(eventTimer3StartFrameID, "EventTimer3StartFrameID");
            locator.bindComponent(eventTimer4Start, "EventTimer4Start");
            locator.bindComponent(eventTimer4StartTimestamp, "EventTimer4StartTimestamp");
            locator.bindComponent(eventTimer4StartFrameID, "EventTimer4StartFrameID");
            locator.bindComponent(eventTimer5Start, "EventTimer5Start");
            locator.bindComponent(eventTimer5StartTimestamp, "EventTimer5StartTimestamp");
            locator.bindComponent(eventTimer5StartFrameID, "EventTimer5StartFrameID");
            locator.bindComponent(eventTimer6Start, "EventTimer6Start");
            locator.bindComponent(eventTimer6StartTimestamp, "EventTimer6StartTimestamp");
            locator.bindComponent(eventTimer6StartFrameID, "EventTimer6StartFrameID");
            locator.bindComponent(eventTimer7Start, "EventTimer7Start");
            locator.bindComponent(eventTimer7StartTimestamp, "EventTimer7StartTimestamp");
            locator.bindComponent(eventTimer7StartFrameID, "EventTimer7StartFrameID");
            locator.bindComponent(eventTimer8Start, "EventTimer8Start");
            locator.bindComponent(eventTimer8StartTimestamp, "EventTimer8StartTimestamp");
            locator.bindComponent(eventTimer8StartFrameID, "EventTimer8StartFrameID");
            locator.bindComponent(eventTimer9Start, "EventTimer9Start");
            locator.bindComponent(eventTimer9StartTimestamp, "EventTimer9StartTimestamp");
            locator.bindComponent(eventTimer9StartFrameID, "EventTimer9StartFrameID");
            locator.bindComponent(eventTimer10Start, "EventTimer10Start");
            locator.bindComponent(eventTimer10StartTimestamp, "EventTimer10StartTimestamp");
            locator.bindComponent(eventTimer10StartFrameID, "EventTimer10StartFrameID");
            locator.bindComponent(eventTimer11Start, "EventTimer11Start");
            locator.bindComponent(eventTimer11StartTimestamp, "EventTimer11StartTimestamp");
            locator.bindComponent(eventTimer11StartFrameID, "EventTimer11StartFrameID");
            locator.bindComponent(eventTimer12Start, "EventTimer12Start");
            locator.bindComponent(eventTimer12StartTimestamp, "EventTimer12StartTimestamp");
            locator.bindComponent(eventTimer12StartFrameID, "EventTimer12StartFrameID");
            locator.bindComponent(eventTimer13Start, "EventTimer13Start");
            locator.bindComponent(eventTimer13StartTimestamp, "EventTimer13StartTimestamp");
            locator.bindComponent(eventTimer13StartFrameID, "EventTimer13StartFrameID");
            locator.bindComponent(eventTimer14Start, "EventTimer14Start");
            locator.bindComponent(eventTimer14StartTimestamp, "EventTimer14StartTimestamp");
            locator.bindComponent(eventTimer14StartFrameID, "EventTimer14StartFrameID");
            locator.bindComponent(eventTimer0End, "EventTimer0End");
            locator.bindComponent(eventTimer0EndTimestamp, "EventTimer0EndTimestamp");
            locator.bindComponent(eventTimer0EndFrameID, "EventTimer0EndFrameID");
            locator.bindComponent(eventTimer1End, "EventTimer1End");
            locator.bindComponent(eventTimer1EndTimestamp, "EventTimer1EndTimestamp");
            locator.bindComponent(eventTimer1EndFrameID, "EventTimer1EndFrameID");
            locator.bindComponent(eventTimer2End, "EventTimer2End");
            locator.bindComponent(eventTimer2EndTimestamp, "EventTimer2EndTimestamp");
            locator.bindComponent(eventTimer2EndFrameID, "EventTimer2EndFrameID");
            locator.bindComponent(eventTimer3End, "EventTimer3End");
            locator.bindComponent(eventTimer3EndTimestamp, "EventTimer3EndTimestamp");
            locator.bindComponent(eventTimer3EndFrameID, "EventTimer3EndFrameID");
            locator.bindComponent(eventTimer4End, "EventTimer4End");
            locator.bindComponent(eventTimer4EndTimestamp, "EventTimer4EndTimestamp");
            locator.bindComponent(eventTimer4EndFrameID, "EventTimer4EndFrameID");
            locator.bindComponent(eventTimer5End, "EventTimer5End");
            locator.bindComponent(eventTimer5EndTimestamp, "EventTimer5EndTimestamp");
            locator.bindComponent(eventTimer5EndFrameID, "EventTimer5EndFrameID");
            locator.bindComponent(eventTimer6End, "EventTimer6End");
            locator.bindComponent(eventTimer6EndTimestamp, "EventTimer6EndTimestamp");
            locator.bindComponent(eventTimer6EndFrameID, "EventTimer6EndFrameID");
            locator.bindComponent(eventTimer7End, "EventTimer7End");
            locator.bindComponent(eventTimer7EndTimestamp, "EventTimer7EndTimestamp");
            locator.bindComponent(eventTimer7EndFrameID, "EventTimer7EndFrameID");
            locator.bindComponent(eventTimer8End, "EventTimer8End");
            locator.bindComponent(eventTimer8EndTimestamp, "EventTimer8EndTimestamp");
            locator.bindComponent(eventTimer8EndFrameID, "EventTimer8EndFrameID");
            locator.bindComponent(eventTimer9End, "EventTimer9End");
            locator.bindComponent(eventTimer9EndTimestamp, "EventTimer9EndTimestamp");
            locator.bindComponent(eventTimer9EndFrameID, "EventTimer9EndFrameID");
            locator.bindComponent(eventTimer10End, "EventTimer10End");
            locator.bindComponent(eventTimer10EndTimestamp, "EventTimer10EndTimestamp");
            locator.bindComponent(eventTimer10EndFrameID, "EventTimer10EndFrameID");
            locator.bindComponent(eventTimer11End, "EventTimer11End");
            locator.bindComponent(eventTimer11EndTimestamp, "EventTimer11EndTimestamp");
            locator.bindComponent(eventTimer11EndFrameID, "EventTimer11EndFrameID");
            locator.bindComponent(eventTimer12End, "EventTimer12End");
            locator.bindComponent(eventTimer12EndTimestamp, "EventTimer12EndTimestamp");
            locator.bindComponent(eventTimer12EndFrameID, "EventTimer12EndFrameID");
            locator.bindComponent(eventTimer13End, "EventTimer13End");
            locator.bindComponent(eventTimer13EndTimestamp, "EventTimer13EndTimestamp");
            locator.bindComponent(eventTimer13EndFrameID, "EventTimer13EndFrameID");
            locator.bindComponent(eventTimer14End, "EventTimer14End");
            locator.bindComponent(eventTimer14EndTimestamp, "EventTimer14EndTimestamp");
            locator.bindComponent(eventTimer14EndFrameID, "EventTimer14EndFrameID");
            // Encoder block, calls 260 through 349. All fifteen Stopped groups are bound before
            // the first Restarted group at call 305.
            locator.bindComponent(eventEncoder0Stopped, "EventEncoder0Stopped");
            locator.bindComponent(eventEncoder0StoppedTimestamp, "EventEncoder0StoppedTimestamp");
            locator.bindComponent(eventEncoder0StoppedFrameID, "EventEncoder0StoppedFrameID");
            locator.bindComponent(eventEncoder1Stopped, "EventEncoder1Stopped");
            locator.bindComponent(eventEncoder1StoppedTimestamp, "EventEncoder1StoppedTimestamp");
            locator.bindComponent(eventEncoder1StoppedFrameID, "EventEncoder1StoppedFrameID");
            locator.bindComponent(eventEncoder2Stopped, "EventEncoder2Stopped");
            locator.bindComponent(eventEncoder2StoppedTimestamp, "EventEncoder2StoppedTimestamp");
            locator.bindComponent(eventEncoder2StoppedFrameID, "EventEncoder2StoppedFrameID");
            locator.bindComponent(eventEncoder3Stopped, "EventEncoder3Stopped");
            locator.bindComponent(eventEncoder3StoppedTimestamp, "EventEncoder3StoppedTimestamp");
            locator.bindComponent(eventEncoder3StoppedFrameID, "EventEncoder3StoppedFrameID");
            locator.bindComponent(eventEncoder4Stopped, "EventEncoder4Stopped");
            locator.bindComponent(eventEncoder4StoppedTimestamp, "EventEncoder4StoppedTimestamp");
            locator.bindComponent(eventEncoder4StoppedFrameID, "EventEncoder4StoppedFrameID");
            locator.bindComponent(eventEncoder5Stopped, "EventEncoder5Stopped");
            locator.bindComponent(eventEncoder5StoppedTimestamp, "EventEncoder5StoppedTimestamp");
            locator.bindComponent(eventEncoder5StoppedFrameID, "EventEncoder5StoppedFrameID");
            locator.bindComponent(eventEncoder6Stopped, "EventEncoder6Stopped");
            locator.bindComponent(eventEncoder6StoppedTimestamp, "EventEncoder6StoppedTimestamp");
            locator.bindComponent(eventEncoder6StoppedFrameID, "EventEncoder6StoppedFrameID");
            locator.bindComponent(eventEncoder7Stopped, "EventEncoder7Stopped");
            locator.bindComponent(eventEncoder7StoppedTimestamp, "EventEncoder7StoppedTimestamp");
            locator.bindComponent(eventEncoder7StoppedFrameID, "EventEncoder7StoppedFrameID");
            locator.bindComponent(eventEncoder8Stopped, "EventEncoder8Stopped");
            locator.bindComponent(eventEncoder8StoppedTimestamp, "EventEncoder8StoppedTimestamp");
            locator.bindComponent(eventEncoder8StoppedFrameID, "EventEncoder8StoppedFrameID");
            locator.bindComponent(eventEncoder9Stopped, "EventEncoder9Stopped");
            locator.bindComponent(eventEncoder9StoppedTimestamp, "EventEncoder9StoppedTimestamp");
            locator.bindComponent(eventEncoder9StoppedFrameID, "EventEncoder9StoppedFrameID");
            locator.bindComponent(eventEncoder10Stopped, "EventEncoder10Stopped");
            locator.bindComponent(eventEncoder10StoppedTimestamp, "EventEncoder10StoppedTimestamp");
            locator.bindComponent(eventEncoder10StoppedFrameID, "EventEncoder10StoppedFrameID");
            locator.bindComponent(eventEncoder11Stopped, "EventEncoder11Stopped");
            locator.bindComponent(eventEncoder11StoppedTimestamp, "EventEncoder11StoppedTimestamp");
            locator.bindComponent(eventEncoder11StoppedFrameID, "EventEncoder11StoppedFrameID");
            locator.bindComponent(eventEncoder12Stopped, "EventEncoder12Stopped");
            locator.bindComponent(eventEncoder12StoppedTimestamp, "EventEncoder12StoppedTimestamp");
            locator.bindComponent(eventEncoder12StoppedFrameID, "EventEncoder12StoppedFrameID");
            locator.bindComponent(eventEncoder13Stopped, "EventEncoder13Stopped");
            locator.bindComponent(eventEncoder13StoppedTimestamp, "EventEncoder13StoppedTimestamp");
            locator.bindComponent(eventEncoder13StoppedFrameID, "EventEncoder13StoppedFrameID");
            locator.bindComponent(eventEncoder14Stopped, "EventEncoder14Stopped");
            locator.bindComponent(eventEncoder14StoppedTimestamp, "EventEncoder14StoppedTimestamp");
            locator.bindComponent(eventEncoder14StoppedFrameID, "EventEncoder14StoppedFrameID");
            locator.bindComponent(eventEncoder0Restarted, "EventEncoder0Restarted");
            locator.bindComponent(eventEncoder0RestartedTimestamp, "EventEncoder0RestartedTimestamp");
            locator.bindComponent(eventEncoder0RestartedFrameID, "EventEncoder0RestartedFrameID");
            locator.bindComponent(eventEncoder1Restarted, "EventEncoder1Restarted");
            locator.bindComponent(eventEncoder1RestartedTimestamp, "EventEncoder1RestartedTimestamp");
            locator.bindComponent(eventEncoder1RestartedFrameID, "EventEncoder1RestartedFrameID");
            locator.bindComponent(eventEncoder2Restarted, "EventEncoder2Restarted");
            locator.bindComponent(eventEncoder2RestartedTimestamp, "EventEncoder2RestartedTimestamp");
            locator.bindComponent(eventEncoder2RestartedFrameID, "EventEncoder2RestartedFrameID");
            locator.bindComponent(eventEncoder3Restarted, "EventEncoder3Restarted");
            locator.bindComponent(eventEncoder3RestartedTimestamp, "EventEncoder3RestartedTimestamp");
            locator.bindComponent(eventEncoder3RestartedFrameID, "EventEncoder3RestartedFrameID");
            locator.bindComponent(eventEncoder4Restarted, "EventEncoder4Restarted");
            locator.bindComponent(eventEncoder4RestartedTimestamp, "EventEncoder4RestartedTimestamp");
            locator.bindComponent(eventEncoder4RestartedFrameID, "EventEncoder4RestartedFrameID");
            locator.bindComponent(eventEncoder5Restarted, "EventEncoder5Restarted");
            locator.bindComponent(eventEncoder5RestartedTimestamp, "EventEncoder5RestartedTimestamp");
            locator.bindComponent(eventEncoder5RestartedFrameID, "EventEncoder5RestartedFrameID");
            locator.bindComponent(eventEncoder6Restarted, "EventEncoder6Restarted");
            locator.bindComponent(eventEncoder6RestartedTimestamp, "EventEncoder6RestartedTimestamp");
            locator.bindComponent(eventEncoder6RestartedFrameID, "EventEncoder6RestartedFrameID");
            locator.bindComponent(eventEncoder7Restarted, "EventEncoder7Restarted");
            locator.bindComponent(eventEncoder7RestartedTimestamp, "EventEncoder7RestartedTimestamp");
            locator.bindComponent(eventEncoder7RestartedFrameID, "EventEncoder7RestartedFrameID");
            locator.bindComponent(eventEncoder8Restarted, "EventEncoder8Restarted");
            locator.bindComponent(eventEncoder8RestartedTimestamp, "EventEncoder8RestartedTimestamp");
            locator.bindComponent(eventEncoder8RestartedFrameID, "EventEncoder8RestartedFrameID");
            locator.bindComponent(eventEncoder9Restarted, "EventEncoder9Restarted");
            locator.bindComponent(eventEncoder9RestartedTimestamp, "EventEncoder9RestartedTimestamp");
            locator.bindComponent(eventEncoder9RestartedFrameID, "EventEncoder9RestartedFrameID");
            locator.bindComponent(eventEncoder10Restarted, "EventEncoder10Restarted");
            locator.bindComponent(eventEncoder10RestartedTimestamp, "EventEncoder10RestartedTimestamp");
            locator.bindComponent(eventEncoder10RestartedFrameID, "EventEncoder10RestartedFrameID");
            locator.bindComponent(eventEncoder11Restarted, "EventEncoder11Restarted");
            locator.bindComponent(eventEncoder11RestartedTimestamp, "EventEncoder11RestartedTimestamp");
            locator.bindComponent(eventEncoder11RestartedFrameID, "EventEncoder11RestartedFrameID");
            locator.bindComponent(eventEncoder12Restarted, "EventEncoder12Restarted");
            locator.bindComponent(eventEncoder12RestartedTimestamp, "EventEncoder12RestartedTimestamp");
            locator.bindComponent(eventEncoder12RestartedFrameID, "EventEncoder12RestartedFrameID");
            locator.bindComponent(eventEncoder13Restarted, "EventEncoder13Restarted");
            locator.bindComponent(eventEncoder13RestartedTimestamp, "EventEncoder13RestartedTimestamp");
            locator.bindComponent(eventEncoder13RestartedFrameID, "EventEncoder13RestartedFrameID");
            locator.bindComponent(eventEncoder14Restarted, "EventEncoder14Restarted");
            locator.bindComponent(eventEncoder14RestartedTimestamp, "EventEncoder14RestartedTimestamp");
            locator.bindComponent(eventEncoder14RestartedFrameID, "EventEncoder14RestartedFrameID");
            // Line edge block, calls 350 through 484: fifteen RisingEdge groups, then fifteen
            // FallingEdge groups from call 395, then fifteen AnyEdge groups from call 440.
            locator.bindComponent(eventLine0RisingEdge, "EventLine0RisingEdge");
            locator.bindComponent(eventLine0RisingEdgeTimestamp, "EventLine0RisingEdgeTimestamp");
            locator.bindComponent(eventLine0RisingEdgeFrameID, "EventLine0RisingEdgeFrameID");
            locator.bindComponent(eventLine1RisingEdge, "EventLine1RisingEdge");
            locator.bindComponent(eventLine1RisingEdgeTimestamp, "EventLine1RisingEdgeTimestamp");
            locator.bindComponent(eventLine1RisingEdgeFrameID, "EventLine1RisingEdgeFrameID");
            locator.bindComponent(eventLine2RisingEdge, "EventLine2RisingEdge");
            locator.bindComponent(eventLine2RisingEdgeTimestamp, "EventLine2RisingEdgeTimestamp");
            locator.bindComponent(eventLine2RisingEdgeFrameID, "EventLine2RisingEdgeFrameID");
            locator.bindComponent(eventLine3RisingEdge, "EventLine3RisingEdge");
            locator.bindComponent(eventLine3RisingEdgeTimestamp, "EventLine3RisingEdgeTimestamp");
            locator.bindComponent(eventLine3RisingEdgeFrameID, "EventLine3RisingEdgeFrameID");
            locator.bindComponent(eventLine4RisingEdge, "EventLine4RisingEdge");
            locator.bindComponent(eventLine4RisingEdgeTimestamp, "EventLine4RisingEdgeTimestamp");
            locator.bindComponent(eventLine4RisingEdgeFrameID, "EventLine4RisingEdgeFrameID");
            locator.bindComponent(eventLine5RisingEdge, "EventLine5RisingEdge");
            locator.bindComponent(eventLine5RisingEdgeTimestamp, "EventLine5RisingEdgeTimestamp");
            locator.bindComponent(eventLine5RisingEdgeFrameID, "EventLine5RisingEdgeFrameID");
            locator.bindComponent(eventLine6RisingEdge, "EventLine6RisingEdge");
            locator.bindComponent(eventLine6RisingEdgeTimestamp, "EventLine6RisingEdgeTimestamp");
            locator.bindComponent(eventLine6RisingEdgeFrameID, "EventLine6RisingEdgeFrameID");
            locator.bindComponent(eventLine7RisingEdge, "EventLine7RisingEdge");
            locator.bindComponent(eventLine7RisingEdgeTimestamp, "EventLine7RisingEdgeTimestamp");
            locator.bindComponent(eventLine7RisingEdgeFrameID, "EventLine7RisingEdgeFrameID");
            locator.bindComponent(eventLine8RisingEdge, "EventLine8RisingEdge");
            locator.bindComponent(eventLine8RisingEdgeTimestamp, "EventLine8RisingEdgeTimestamp");
            locator.bindComponent(eventLine8RisingEdgeFrameID, "EventLine8RisingEdgeFrameID");
            locator.bindComponent(eventLine9RisingEdge, "EventLine9RisingEdge");
            locator.bindComponent(eventLine9RisingEdgeTimestamp, "EventLine9RisingEdgeTimestamp");
            locator.bindComponent(eventLine9RisingEdgeFrameID, "EventLine9RisingEdgeFrameID");
            locator.bindComponent(eventLine10RisingEdge, "EventLine10RisingEdge");
            locator.bindComponent(eventLine10RisingEdgeTimestamp, "EventLine10RisingEdgeTimestamp");
            locator.bindComponent(eventLine10RisingEdgeFrameID, "EventLine10RisingEdgeFrameID");
            locator.bindComponent(eventLine11RisingEdge, "EventLine11RisingEdge");
            locator.bindComponent(eventLine11RisingEdgeTimestamp, "EventLine11RisingEdgeTimestamp");
            locator.bindComponent(eventLine11RisingEdgeFrameID, "EventLine11RisingEdgeFrameID");
            locator.bindComponent(eventLine12RisingEdge, "EventLine12RisingEdge");
            locator.bindComponent(eventLine12RisingEdgeTimestamp, "EventLine12RisingEdgeTimestamp");
            locator.bindComponent(eventLine12RisingEdgeFrameID, "EventLine12RisingEdgeFrameID");
            locator.bindComponent(eventLine13RisingEdge, "EventLine13RisingEdge");
            locator.bindComponent(eventLine13RisingEdgeTimestamp, "EventLine13RisingEdgeTimestamp");
            locator.bindComponent(eventLine13RisingEdgeFrameID, "EventLine13RisingEdgeFrameID");
            locator.bindComponent(eventLine14RisingEdge, "EventLine14RisingEdge");
            locator.bindComponent(eventLine14RisingEdgeTimestamp, "EventLine14RisingEdgeTimestamp");
            locator.bindComponent(eventLine14RisingEdgeFrameID, "EventLine14RisingEdgeFrameID");
            locator.bindComponent(eventLine0FallingEdge, "EventLine0FallingEdge");
            locator.bindComponent(eventLine0FallingEdgeTimestamp, "EventLine0FallingEdgeTimestamp");
            locator.bindComponent(eventLine0FallingEdgeFrameID, "EventLine0FallingEdgeFrameID");
            locator.bindComponent(eventLine1FallingEdge, "EventLine1FallingEdge");
            locator.bindComponent(eventLine1FallingEdgeTimestamp, "EventLine1FallingEdgeTimestamp");
            locator.bindComponent(eventLine1FallingEdgeFrameID, "EventLine1FallingEdgeFrameID");
            locator.bindComponent(eventLine2FallingEdge, "EventLine2FallingEdge");
            locator.bindComponent(eventLine2FallingEdgeTimestamp, "EventLine2FallingEdgeTimestamp");
            locator.bindComponent(eventLine2FallingEdgeFrameID, "EventLine2FallingEdgeFrameID");
            locator.bindComponent(eventLine3FallingEdge, "EventLine3FallingEdge");
            locator.bindComponent(eventLine3FallingEdgeTimestamp, "EventLine3FallingEdgeTimestamp");
            locator.bindComponent(eventLine3FallingEdgeFrameID, "EventLine3FallingEdgeFrameID");
            locator.bindComponent(eventLine4FallingEdge, "EventLine4FallingEdge");
            locator.bindComponent(eventLine4FallingEdgeTimestamp, "EventLine4FallingEdgeTimestamp");
            locator.bindComponent(eventLine4FallingEdgeFrameID, "EventLine4FallingEdgeFrameID");
            locator.bindComponent(eventLine5FallingEdge, "EventLine5FallingEdge");
            locator.bindComponent(eventLine5FallingEdgeTimestamp, "EventLine5FallingEdgeTimestamp");
            locator.bindComponent(eventLine5FallingEdgeFrameID, "EventLine5FallingEdgeFrameID");
            locator.bindComponent(eventLine6FallingEdge, "EventLine6FallingEdge");
            locator.bindComponent(eventLine6FallingEdgeTimestamp, "EventLine6FallingEdgeTimestamp");
            locator.bindComponent(eventLine6FallingEdgeFrameID, "EventLine6FallingEdgeFrameID");
            locator.bindComponent(eventLine7FallingEdge, "EventLine7FallingEdge");
            locator.bindComponent(eventLine7FallingEdgeTimestamp, "EventLine7FallingEdgeTimestamp");
            locator.bindComponent(eventLine7FallingEdgeFrameID, "EventLine7FallingEdgeFrameID");
            locator.bindComponent(eventLine8FallingEdge, "EventLine8FallingEdge");
            locator.bindComponent(eventLine8FallingEdgeTimestamp, "EventLine8FallingEdgeTimestamp");
            locator.bindComponent(eventLine8FallingEdgeFrameID, "EventLine8FallingEdgeFrameID");
            locator.bindComponent(eventLine9FallingEdge, "EventLine9FallingEdge");
            locator.bindComponent(eventLine9FallingEdgeTimestamp, "EventLine9FallingEdgeTimestamp");
            locator.bindComponent(eventLine9FallingEdgeFrameID, "EventLine9FallingEdgeFrameID");
            locator.bindComponent(eventLine10FallingEdge, "EventLine10FallingEdge");
            locator.bindComponent(eventLine10FallingEdgeTimestamp, "EventLine10FallingEdgeTimestamp");
            locator.bindComponent(eventLine10FallingEdgeFrameID, "EventLine10FallingEdgeFrameID");
            locator.bindComponent(eventLine11FallingEdge, "EventLine11FallingEdge");
            locator.bindComponent(eventLine11FallingEdgeTimestamp, "EventLine11FallingEdgeTimestamp");
            locator.bindComponent(eventLine11FallingEdgeFrameID, "EventLine11FallingEdgeFrameID");
            locator.bindComponent(eventLine12FallingEdge, "EventLine12FallingEdge");
            locator.bindComponent(eventLine12FallingEdgeTimestamp, "EventLine12FallingEdgeTimestamp");
            locator.bindComponent(eventLine12FallingEdgeFrameID, "EventLine12FallingEdgeFrameID");
            locator.bindComponent(eventLine13FallingEdge, "EventLine13FallingEdge");
            locator.bindComponent(eventLine13FallingEdgeTimestamp, "EventLine13FallingEdgeTimestamp");
            locator.bindComponent(eventLine13FallingEdgeFrameID, "EventLine13FallingEdgeFrameID");
            locator.bindComponent(eventLine14FallingEdge, "EventLine14FallingEdge");
            locator.bindComponent(eventLine14FallingEdgeTimestamp, "EventLine14FallingEdgeTimestamp");
            locator.bindComponent(eventLine14FallingEdgeFrameID, "EventLine14FallingEdgeFrameID");
            locator.bindComponent(eventLine0AnyEdge, "EventLine0AnyEdge");
            locator.bindComponent(eventLine0AnyEdgeTimestamp, "EventLine0AnyEdgeTimestamp");
            locator.bindComponent(eventLine0AnyEdgeFrameID, "EventLine0AnyEdgeFrameID");
            locator.bindComponent(eventLine1AnyEdge, "EventLine1AnyEdge");
            locator.bindComponent(eventLine1AnyEdgeTimestamp, "EventLine1AnyEdgeTimestamp");
            locator.bindComponent(eventLine1AnyEdgeFrameID, "EventLine1AnyEdgeFrameID");
            locator.bindComponent(eventLine2AnyEdge, "EventLine2AnyEdge");
            locator.bindComponent(eventLine2AnyEdgeTimestamp, "EventLine2AnyEdgeTimestamp");
            locator.bindComponent(eventLine2AnyEdgeFrameID, "EventLine2AnyEdgeFrameID");
            locator.bindComponent(eventLine3AnyEdge, "EventLine3AnyEdge");
            locator.bindComponent(eventLine3AnyEdgeTimestamp, "EventLine3AnyEdgeTimestamp");
            locator.bindComponent(eventLine3AnyEdgeFrameID, "EventLine3AnyEdgeFrameID");
            locator.bindComponent(eventLine4AnyEdge, "EventLine4AnyEdge");
            locator.bindComponent(eventLine4AnyEdgeTimestamp, "EventLine4AnyEdgeTimestamp");
            locator.bindComponent(eventLine4AnyEdgeFrameID, "EventLine4AnyEdgeFrameID");
            locator.bindComponent(eventLine5AnyEdge, "EventLine5AnyEdge");
            locator.bindComponent(eventLine5AnyEdgeTimestamp, "EventLine5AnyEdgeTimestamp");
            locator.bindComponent(eventLine5AnyEdgeFrameID, "EventLine5AnyEdgeFrameID");
            locator.bindComponent(eventLine6AnyEdge, "EventLine6AnyEdge");
            locator.bindComponent(eventLine6AnyEdgeTimestamp, "EventLine6AnyEdgeTimestamp");
            locator.bindComponent(eventLine6AnyEdgeFrameID, "EventLine6AnyEdgeFrameID");
            locator.bindComponent(eventLine7AnyEdge, "EventLine7AnyEdge");
            locator.bindComponent(eventLine7AnyEdgeTimestamp, "EventLine7AnyEdgeTimestamp");
            locator.bindComponent(eventLine7AnyEdgeFrameID, "EventLine7AnyEdgeFrameID");
            locator.bindComponent(eventLine8AnyEdge, "EventLine8AnyEdge");
            locator.bindComponent(eventLine8AnyEdgeTimestamp, "EventLine8AnyEdgeTimestamp");
            locator.bindComponent(eventLine8AnyEdgeFrameID, "EventLine8AnyEdgeFrameID");
            locator.bindComponent(eventLine9AnyEdge, "EventLine9AnyEdge");
            locator.bindComponent(eventLine9AnyEdgeTimestamp, "EventLine9AnyEdgeTimestamp");
            locator.bindComponent(eventLine9AnyEdgeFrameID, "EventLine9AnyEdgeFrameID");
            locator.bindComponent(eventLine10AnyEdge, "EventLine10AnyEdge");
            locator.bindComponent(eventLine10AnyEdgeTimestamp, "EventLine10AnyEdgeTimestamp");
            locator.bindComponent(eventLine10AnyEdgeFrameID, "EventLine10AnyEdgeFrameID");
            locator.bindComponent(eventLine11AnyEdge, "EventLine11AnyEdge");
            locator.bindComponent(eventLine11AnyEdgeTimestamp, "EventLine11AnyEdgeTimestamp");
            locator.bindComponent(eventLine11AnyEdgeFrameID, "EventLine11AnyEdgeFrameID");
            locator.bindComponent(eventLine12AnyEdge, "EventLine12AnyEdge");
            locator.bindComponent(eventLine12AnyEdgeTimestamp, "EventLine12AnyEdgeTimestamp");
            locator.bindComponent(eventLine12AnyEdgeFrameID, "EventLine12AnyEdgeFrameID");
            locator.bindComponent(eventLine13AnyEdge, "EventLine13AnyEdge");
            locator.bindComponent(eventLine13AnyEdgeTimestamp, "EventLine13AnyEdgeTimestamp");
            locator.bindComponent(eventLine13AnyEdgeFrameID, "EventLine13AnyEdgeFrameID");
            locator.bindComponent(eventLine14AnyEdge, "EventLine14AnyEdge");
            locator.bindComponent(eventLine14AnyEdgeTimestamp, "EventLine14AnyEdgeTimestamp");
            locator.bindComponent(eventLine14AnyEdgeFrameID, "EventLine14AnyEdgeFrameID");
            // LinkTrigger block, calls 485 through 529. The index comes before the Timestamp or
            // FrameID suffix here, as in "EventLinkTrigger0FrameID".
            locator.bindComponent(eventLinkTrigger0, "EventLinkTrigger0");
            locator.bindComponent(eventLinkTrigger0Timestamp, "EventLinkTrigger0Timestamp");
            locator.bindComponent(eventLinkTrigger0FrameID, "EventLinkTrigger0FrameID");
            locator.bindComponent(eventLinkTrigger1, "EventLinkTrigger1");
            locator.bindComponent(eventLinkTrigger1Timestamp, "EventLinkTrigger1Timestamp");
            locator.bindComponent(eventLinkTrigger1FrameID, "EventLinkTrigger1FrameID");
            locator.bindComponent(eventLinkTrigger2, "EventLinkTrigger2");
            locator.bindComponent(eventLinkTrigger2Timestamp, "EventLinkTrigger2Timestamp");
            locator.bindComponent(eventLinkTrigger2FrameID, "EventLinkTrigger2FrameID");
            locator.bindComponent(eventLinkTrigger3, "EventLinkTrigger3");
            locator.bindComponent(eventLinkTrigger3Timestamp, "EventLinkTrigger3Timestamp");
            locator.bindComponent(eventLinkTrigger3FrameID, "EventLinkTrigger3FrameID");
            locator.bindComponent(eventLinkTrigger4, "EventLinkTrigger4");
            locator.bindComponent(eventLinkTrigger4Timestamp, "EventLinkTrigger4Timestamp");
            locator.bindComponent(eventLinkTrigger4FrameID, "EventLinkTrigger4FrameID");
            locator.bindComponent(eventLinkTrigger5, "EventLinkTrigger5");
            locator.bindComponent(eventLinkTrigger5Timestamp, "EventLinkTrigger5Timestamp");
            locator.bindComponent(eventLinkTrigger5FrameID, "EventLinkTrigger5FrameID");
            locator.bindComponent(eventLinkTrigger6, "EventLinkTrigger6");
            locator.bindComponent(eventLinkTrigger6Timestamp, "EventLinkTrigger6Timestamp");
            locator.bindComponent(eventLinkTrigger6FrameID, "EventLinkTrigger6FrameID");
            locator.bindComponent(eventLinkTrigger7, "EventLinkTrigger7");
            locator.bindComponent(eventLinkTrigger7Timestamp, "EventLinkTrigger7Timestamp");
            locator.bindComponent(eventLinkTrigger7FrameID, "EventLinkTrigger7FrameID");
            locator.bindComponent(eventLinkTrigger8, "EventLinkTrigger8");
            locator.bindComponent(eventLinkTrigger8Timestamp, "EventLinkTrigger8Timestamp");
            locator.bindComponent(eventLinkTrigger8FrameID, "EventLinkTrigger8FrameID");
            locator.bindComponent(eventLinkTrigger9, "EventLinkTrigger9");
            locator.bindComponent(eventLinkTrigger9Timestamp, "EventLinkTrigger9Timestamp");
            locator.bindComponent(eventLinkTrigger9FrameID, "EventLinkTrigger9FrameID");
            locator.bindComponent(eventLinkTrigger10, "EventLinkTrigger10");
            locator.bindComponent(eventLinkTrigger10Timestamp, "EventLinkTrigger10Timestamp");
            locator.bindComponent(eventLinkTrigger10FrameID, "EventLinkTrigger10FrameID");
            locator.bindComponent(eventLinkTrigger11, "EventLinkTrigger11");
            locator.bindComponent(eventLinkTrigger11Timestamp, "EventLinkTrigger11Timestamp");
            locator.bindComponent(eventLinkTrigger11FrameID, "EventLinkTrigger11FrameID");
            locator.bindComponent(eventLinkTrigger12, "EventLinkTrigger12");
            locator.bindComponent(eventLinkTrigger12Timestamp, "EventLinkTrigger12Timestamp");
            locator.bindComponent(eventLinkTrigger12FrameID, "EventLinkTrigger12FrameID");
            locator.bindComponent(eventLinkTrigger13, "EventLinkTrigger13");
            locator.bindComponent(eventLinkTrigger13Timestamp, "EventLinkTrigger13Timestamp");
            locator.bindComponent(eventLinkTrigger13FrameID, "EventLinkTrigger13FrameID");
            locator.bindComponent(eventLinkTrigger14, "EventLinkTrigger14");
            locator.bindComponent(eventLinkTrigger14Timestamp, "EventLinkTrigger14Timestamp");
            locator.bindComponent(eventLinkTrigger14FrameID, "EventLinkTrigger14FrameID");
            // The error group takes the final four calls, 530 through 533, the only four-call
            // group in the constructor.
            locator.bindComponent(eventError, "EventError");
            locator.bindComponent(eventErrorTimestamp, "EventErrorTimestamp");
            locator.bindComponent(eventErrorFrameID, "EventErrorFrameID");
            // Last binding call, number 533, which matches the 533 fields declared. A new field
            // needs its own call here as well, because no later step binds anything.
            locator.bindComponent(eventErrorCode, "EventErrorCode");
        }
    }
}
