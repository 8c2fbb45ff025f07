/*
 * Loads the RandomName table into a dictionary of RandomNameData keyed by row Id, copying each
 * row's first and second name.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomNameData
{
  public int id;

  public string firstName = string.Empty;
  public string secondName = string.Empty;

  public RandomNameData(RandomNameTD td)
  {
    id = td.Id;
    firstName = td.FirstName;
    secondName = td.SecondName;
  }


}

public class RandomName : Singleton<RandomName>
{
  public Dictionary<int, RandomNameData> dic_RnadomName = new Dictionary<int, RandomNameData>();

  public RandomName()
  {

    List<RandomNameTD> list_RandomName = TableManager.Singleton.GetTable<RandomNameTD>(eTableNames.RandomName);

    dic_RnadomName = new Dictionary<int,RandomNameData>();

    for(int i=0;i<list_RandomName.Count;i++)
    {
      RandomNameData _data = new RandomNameData(list_RandomName[i]);
      // Dictionary.Add throws ArgumentException if two rows share an Id.
      dic_RnadomName.Add(_data.id,_data);
    }


  }





}
