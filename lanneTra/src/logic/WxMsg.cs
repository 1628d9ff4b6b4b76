/*
 * Holds one message as a numeric type code plus its text content.
 */
using System;

namespace lanneTra.logic
{
    public class WxMsg
    {
        public uint msgType { get; set; }
        public String content { get; set; }

    }



}
