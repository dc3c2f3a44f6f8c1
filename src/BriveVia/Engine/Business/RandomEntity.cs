/*
 * Draws a random attack from a unit's archetype, or a random unit owned by one player, through
 * WESS.GetRandomDictionaryMember.
 */
using BriveVia.Engine.Entity;
using BriveVia.Engine.Constant;
using BriveVia.Engine.Data;

namespace BriveVia.Engine.Business
{
    public static class RandomEntity
    {
        public static Attack PickRandomAttack(UnitController uc)
        {
            int x = 0;
            Attack a = null;
            do
            {
                 a = WESS.GetRandomDictionaryMember(uc.Archetype.AttackTypesByAttackID, null);
                // The counter is checked after each draw, so the 1001st draw returns null.
                if (x++  >= 1000)
                {
                    a = null;
                    break;
                }
            } while (a == null);

            return a;
        }

        public static UnitController PickRandomUnit(int playerID, Cache cache)
        {
            int x = 0;
            UnitController a = null;
            do
            {
                a = WESS.GetRandomDictionaryMember(cache.UnitControllers, null);
                if (x++ >= 1000)
                {
                    a = null;
                    break;
                }
            } while (a == null || a.PlayerID != playerID);

            return a;
        }
    }
}
