/// <summary>
/// Collects the ten CheckId columns of a StageDegree row into CheckIdList: index 0 holds CheckId1
/// and index 9 holds CheckId10. Zero IDs are kept, not filtered out.
/// </summary>
public class StageDegree : StageDegreeTD {

    public int[] CheckIdList;
    public StageDegree(StageDegreeTD td)
    {
        CloneTD(td);
        CheckIdList = new int[10];
        CheckIdList[0] = CheckId1;
        CheckIdList[1] = CheckId2;
        CheckIdList[2] = CheckId3;
        CheckIdList[3] = CheckId4;
        CheckIdList[4] = CheckId5;
        CheckIdList[5] = CheckId6;
        CheckIdList[6] = CheckId7;
        CheckIdList[7] = CheckId8;
        CheckIdList[8] = CheckId9;
        CheckIdList[9] = CheckId10;
    }
}
