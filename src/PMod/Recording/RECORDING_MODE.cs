/*
 * Recorder state: inactive, recording or playing back, numbered 0 to 2.
 */
namespace PMod.Recording
{
    public enum RECORDING_MODE
    {
        INACTIVE,
        RECORD,
        PLAYBACK
    }
}
