/*
 * Holds a message state: an Id, a numeric state code and its display name. It has only the
 * implicit parameterless constructor and is filled through the properties.
 */
namespace Models
{
   public class Zz_MessageStates
    {
       private int id;

       public int Id
       {
           get { return id; }
           set { id = value; }
       }
       private int messageStates;

       public int MessageStates
       {
           get { return messageStates; }
           set { messageStates = value; }
       }
       private string messageStateName;

       public string MessageStateName
       {
           get { return messageStateName; }
           set { messageStateName = value; }
       }
    }
}
