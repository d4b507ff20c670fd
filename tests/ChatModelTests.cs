/*
 * Writes a small XML store beside the test binary, builds a ChatModel and checks that its user and
 * role collections come out sorted by name, each with its own id.
 */
using G_Chat.Model;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace G_Chat.Tests
{
    public class ChatModelTests
    {
        [Fact]
        public void ListsUsersAndRolesInNameOrder()
        {
            // Rows are written out of name order (Zoe before Adam, Waiter before Chef), so the
            // asserts can tell sorting apart from file order.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RPOS7.xml"),
                "<RPOS7>" +
                "<Users><UserName>Zoe</UserName><UserId>7</UserId></Users>" +
                "<Users><UserName>Adam</UserName><UserId>9</UserId></Users>" +
                "<Roles><RoleName>Waiter</RoleName><RoleId>4</RoleId></Roles>" +
                "<Roles><RoleName>Chef</RoleName><RoleId>2</RoleId></Roles>" +
                "<Customer><CustomerId>C042</CustomerId></Customer>" +
                "</RPOS7>");

            var model = new ChatModel();

            // Name and id are checked together, so an id left behind on the wrong row fails: Adam
            // must give Adam:9.
            Assert.Equal(new[] { "Adam:9", "Zoe:7" },
                model.SendToViewModelOfUserCollection.Select(user => user.NameOfUser + ":" + user.userid));
            Assert.Equal(new[] { "Chef:2", "Waiter:4" },
                model.SendToViewModelOfRoleCollection.Select(role => role.NameOfRole + ":" + role.roleid));
        }
    }
}
