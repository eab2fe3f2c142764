/*
 * A slot at a given transform that holds at most one staff token. Occupy requires the slot to be
 * free, and FreeUp empties it again, which is the state IsFree checks.
 */
using UnityEngine;

namespace Game
{
    public class TokenSlot
    {
        private readonly Transform transform;
        private StaffTokenView token;

        public TokenSlot(Transform transform)
        {
            this.transform = transform;
        }

        public void Occupy(StaffTokenView token)
        {
            Assertion.Assert(IsFree());

            this.token = token;
        }

        public void FreeUp()
        {
            this.token = null;
        }

        public bool IsFree()
        {
            return this.token == null;
        }

        public Transform Transform
        {
            get { return this.transform; }
        }

        public StaffTokenView Token
        {
            get { return this.token; }
        }
    }
}
