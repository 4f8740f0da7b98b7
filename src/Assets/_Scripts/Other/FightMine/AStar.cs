using System.Collections.Generic;

// Shortest 4-way path over a w x h grid of tile ids, through opened tiles only (the target may be closed)
public class AStar
{
    int width;
    int height;
    List<int> opened;

    public AStar(int width, int height, List<int> opened)
    {
        this.width = width;
        this.height = height;
        this.opened = opened;
    }

    // Ids from fromId to toId, both included; just fromId when there is no way
    public List<int> CalcPathIds(int fromId, int toId)
    {
        Dictionary<int, int> cameFrom = new Dictionary<int, int>();
        Queue<int> queue = new Queue<int>();
        cameFrom[fromId] = fromId;
        queue.Enqueue(fromId);
        while (queue.Count > 0 && !cameFrom.ContainsKey(toId))
        {
            int id = queue.Dequeue();
            int x = id % width, y = id / width;
            int[] next = { x > 0 ? id - 1 : -1, x < width - 1 ? id + 1 : -1, y > 0 ? id - width : -1, y < height - 1 ? id + width : -1 };
            foreach (int n in next)
            {
                if (n >= 0 && !cameFrom.ContainsKey(n) && (n == toId || opened.Contains(n)))
                {
                    cameFrom[n] = id;
                    queue.Enqueue(n);
                }
            }
        }
        List<int> path = new List<int>();
        if (!cameFrom.ContainsKey(toId))
        {
            path.Add(fromId);
            return path;
        }
        for (int id = toId; id != fromId; id = cameFrom[id])
        {
            path.Add(id);
        }
        path.Add(fromId);
        path.Reverse();
        return path;
    }
}
