/*
 * Holds inventory settings; session defaults to S1 and the repeat count to 1.
 */
using System;

namespace ReaderAPI.EntityClass
{
    public class InventoryParam
    {
        public InventoryMode inventoryMode;
        public TargetSide targetSide;
        public SessionMode sessionMode = SessionMode.S1;
        public Byte repeatTimes = 1;
    }
}
