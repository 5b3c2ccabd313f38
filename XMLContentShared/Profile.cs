/*
 * Holds only a player's user name and reads it back from compiled XNA content as a single
 * length-prefixed string.
 */
using Microsoft.Xna.Framework.Content;

namespace XMLContentShared
{
    public class Profile   
    {
        string userName;        

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public class XMLReader : ContentTypeReader<Profile>
        {
            protected override Profile Read(ContentReader input, Profile existingInstance)
            {
                Profile profile = new Profile();
                
                // A name stored with zero length comes back as an empty string, not null.
                profile.UserName = input.ReadString();

                return profile;
            }
        }
    }
}
