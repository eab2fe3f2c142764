/*
 * Gathers district views through a traversal signal and serves them by count and index. Collect
 * empties the list and dispatches TRAVERSE_DISTRICT_ISLAND_VIEWS with this object as the "Visitor"
 * parameter. Visit appends each view passed to it. Count and the getters reflect whatever was
 * visited since the last Collect.
 */
using Common.Signal;
using Common.Utils;
using UnityEngine;

namespace Game {
    public class AllDistrictsCollector : IVisitor<DistrictIslandView> {
        
        private SimpleList<DistrictIslandView> districtList;
        public AllDistrictsCollector() {
            districtList = new SimpleList<DistrictIslandView>();   
        }
        
        public void Collect() {
            districtList.Clear();
            Signal signal = GameSignals.TRAVERSE_DISTRICT_ISLAND_VIEWS;
            signal.AddParameter("Visitor", this);
            signal.Dispatch();
        }

        public void Visit(DistrictIslandView item) {
            districtList.Add(item);
        }

        public int Count {
            get {
                return districtList.Count;
            }
        }

        /// <summary>
        /// Goes through GetViewAt, so an index outside 0 to Count-1 fails just as the list access
        /// does.
        /// </summary>
        public DistrictViewModel GetModelAt(int index) {
            return GetViewAt(index).District;
        }
        public DistrictIslandView GetViewAt(int index) {
            return districtList[index];
        }

        public bool IsEmpty() {
            return districtList.Count == 0;
        }
    }
}
