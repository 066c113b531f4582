namespace PMod
{
    public enum EARCH_OBJECT_EVENT
    {
        /// <summary>
        /// Starts_Mover.Exec
        /// </summary>
        OVERWORLD_EARCH_OBJ_ENTER,
        /// <summary>
        /// Starts_Mover.Exec
        /// </summary>
        OVERWORLD_EARCH_OBJ_EXIT
    }
}
