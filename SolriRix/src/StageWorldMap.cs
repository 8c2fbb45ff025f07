/*
 * Gathers the five CheckId columns of a StageWorldMap row into CheckIdList in column order,
 * keeping any zero entries.
 */
using UnityEngine;

public class StageWorldMap : StageWorldMapTD {
    public int[] CheckIdList;
    public StageWorldMap(StageWorldMapTD td)
    {
        CloneTD(td);
        CheckIdList = new int[5];
        CheckIdList[0] = CheckId1;
        CheckIdList[1] = CheckId2;
        CheckIdList[2] = CheckId3;
        CheckIdList[3] = CheckId4;
        CheckIdList[4] = CheckId5;
    }
}
