// A plain stand-in for Jotunn.Entities.CustomPiece, written from the callers in src/Transporter: the piece prefab it was
// added with.
using Jotunn.Configs;
using UnityEngine;

namespace Jotunn.Entities
{
    public class CustomPiece
    {
        public CustomPiece(GameObject piecePrefab, bool fixReference, PieceConfig pieceConfig)
        {
            PiecePrefab = piecePrefab;
        }

        public GameObject PiecePrefab { get; }
    }
}
