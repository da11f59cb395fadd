/*
 * Holds shared protocol constants: a firmware type enum, the logbook block limit of 93, and the
 * codes for fetching a block or clearing the logbook.
 */
using System;

namespace AccuPocketCom
{
    /// <summary>
    /// Type of AccuPocket firmware
    /// </summary>
    public enum AccuPocketFirmwareType { 
        FW_internal = 0, 
        FW_official = 1
    }

    

    public static class LogBook
    {
        public const int MaxBlocks = 93;

        public enum LogBookCommand
        {
            LOGBOOK_COMMAND_GET_BLOCK       = 0,
            LOGBOOK_COMMAND_CLEAR_LOGBOOK   = 1
        }
    }
}
