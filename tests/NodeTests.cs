/*
 * Checks that Node's NodeList and leaf hold the same array, that HasChildren follows it, and that
 * ToString gives the node's name.
 */
using MacMBoxExport;
using Xunit;

public class NodeTests
{
	[Fact]
	public void NodeListIsLeafAndDrivesHasChildren()
	{
		var child = new Node("Inbox", "Root/Inbox", 2, 1, 0, 0);
		var root = new Node("Root", "Root", 1, 0, 0, 0) { NodeList = new[] { child } };
		Assert.Same(root.NodeList, root.leaf);
		Assert.Equal(child, root.leaf[0]);
		Assert.True(root.HasChildren);
		Assert.False(child.HasChildren);
		Assert.Equal("Inbox", child.ToString());
	}
}
